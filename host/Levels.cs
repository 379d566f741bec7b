// The example host's levels: each is built the way the game's scenes hold it, with the script on an
// object, its public fields filled, the starting active states it expects, a camera, and box
// colliders named as the script tests them, apart on screen in front of a backdrop.
using UnityEngine;

/// <summary>
/// Builds each level's objects by name for the Player loop, which clears the old level first and
/// calls Start only after Build returns, so every public field set here is filled before the
/// script's Start first runs.
/// </summary>
static class Levels
{
    /// <summary>
    /// Counts the buttons placed so far in the current level: Button puts the nth at x = 100 + 40n,
    /// y 100, 30 wide, leaving a 10-wide gap between neighbours. Build resets it, so a level's
    /// first button always sits at x = 100.
    /// </summary>
    static int buttons;

    public static void Build(string level)
    {
        buttons = 0;
        // The backdrop spans x and y 0..1000 far back at z 10000, so a tap there that misses every
        // button still hits a box: Raycast takes the nearest front face, and a button's front at z
        // -1.5 beats the backdrop's at 9999.5.
        Box("Backdrop", new Vector3(500, 500, 10000), new Vector3(1000, 1000, 1));
        // A name not listed here builds only the backdrop; the three game sections share one
        // layout.
        switch (level)
        {
            case "Main_Menu":
                MainMenu();
                break;
            case "High_Scores_Menu":
                HighScores();
                break;
            case "Settings_Menu":
                Settings();
                break;
            case "Game_Over_Menu":
                GameOver();
                break;
            case "Section_1_Main_Game":
            case "Section_2_Main_Game":
            case "Section_3_Main_Game":
                Game();
                break;
        }
    }

    static void MainMenu()
    {
        var script = Menu<Call_On_Load>("Main_Menu");
        // The play and high-score buttons are both a collider and an image; Volume_Collider and
        // the settings collider below have no renderer.
        script.GO_play_button = Image(Button("Play_Button"));
        script.GO_high_scores_button = Image(Button("High_Score_Button"));
        script.GO_Volume_High = Image(new GameObject("Volume_High"));
        script.GO_Volume_Mute = Image(new GameObject("Volume_Mute"));
        Button("Volume_Collider");
        Button("Settings_Button_Collider");
        // The loading images start inactive, so show leaves them out until something sets them
        // active.
        script.GO_Loading = Image(new GameObject("Loading") { active = false });
        script.GO_Loading2 = Image(new GameObject("Loading2") { active = false });
    }

    static void HighScores()
    {
        var script = Menu<High_Score_Call_On_Load>("High_Scores_Menu");
        script.GUI_Rank = Label("Rank_Column", "");
        script.GUI_Name = Label("Name_Column", "");
        script.GUI_Distance = Label("Distance_Column", "");
        // The Back_Button label has no collider, so the host's click command finds only
        // Back_Collider and reports the label as not in this level.
        script.GO_Back_Button = Label("Back_Button", "Back");
        Button("Back_Collider");
    }

    static void Settings()
    {
        var script = Menu<Settings_Menu_Call_On_Load>("Settings_Menu");
        // Each knob starts at the x given here, inside its track.
        script.GO_Slide_1_Slider = Slider(1, 10, 7.836579f);
        script.GO_Slide_2_Slider = Slider(2, -10, -13.98639f);
        script.GO_Slider_1_info = Label("Slider_1_Info", "Steering sensitivity");
        script.GO_Slider_2_info = Label("Slider_2_Info", "Speed sensitivity");
        script.GUI_Back_Button = Label("Back_Button", "Back");
        Button("Back_Collider");
        script.GUI_Reset_Button = Image(new GameObject("Reset_Button"));
        Button("Reset_Collider");
    }

    /// <summary>A slider: its track around x -29..26, a wider back behind it, and the knob in front.</summary>
    static GameObject Slider(int number, float y, float knob)
    {
        // All three boxes share the slider's y but stand at z -10, -11 and -12. Raycast hits the
        // nearest front face, so a tap on the knob hits the knob, one elsewhere on the 55-wide
        // track (x -29..26, y within 1) hits Slide_n_Background, and one just beyond it, within
        // the 80-wide back (x -41.5..38.5, y within 3), hits Slide_n_Back.
        Box("Slide_" + number + "_Back", new Vector3(-1.5f, y, -10), new Vector3(80, 6, 1));
        Box("Slide_" + number + "_Background", new Vector3(-1.5f, y, -11), new Vector3(55, 2, 1));
        return Image(Box("Slide_" + number + "_Slider", new Vector3(knob, y, -12), new Vector3(2, 4, 1)));
    }

    static void GameOver()
    {
        var script = Menu<Game_Over_Call_On_Load>("Game_Over_Menu");
        script.GUI_Distance = Label("Distance", "");
        script.GUI_Rank = Label("Rank", "");
        script.GO_Name2 = Label("Name_Caption", "Name :");
        script.GO_Name = Label("Name", "");
        Button("Name_Collider");
        script.submit_GUI = Label("Submit", "Submit");
        Button("Summit_Collider");
        script.main_menu_GUI = Label("Main_Menu", "Main Menu");
        Button("Main_Menu_Collider");
        script.play_again_GUI = Label("Play_Again", "Play Again");
        Button("Play_Again_Collider");
    }

    /// <summary>A game level: the ball on the track, its cameras, light, HUD and menus.</summary>
    static void Game()
    {
        // The ball starts at the origin, on the first platform's top. It holds the Rigidbody that
        // Physics.Step moves, so OnCollisionEnter sent to the ball reaches the Section script.
        var ball = new GameObject("Ball");
        ball.AddComponent<Rigidbody>();
        var script = ball.AddComponent<Section>();
        // Both cameras start active; Camera.main returns the first active one in creation order,
        // which is Main_Camera until it is switched off.
        script.C_Main_Cam = CameraObject("Main_Camera", new Vector3(0, 2.5f, -5));
        script.C_Pause_Cam = CameraObject("Pause_Camera", new Vector3(0, 0, -10));
        script.L_Main_Light = new GameObject("Main_Light");
        // The level's AudioSource sits on the light object, so the show command reports playing or
        // silent there.
        script.L_Main_Light.AddComponent<AudioSource>();

        script.GUI_Distance = Label("Distance", "Distance : 0M");
        script.GUI_Speed = Label("Speed", "Speed : 0mph");
        script.GUI_Life = Label("Life", "Life : 10 Sec");
        // Labels built with false start inactive and stay out of the show listing until the script
        // sets them active.
        script.GUI_321 = Label("Countdown", "", false);
        script.Pause_GUI = Label("Pause", "Pause");
        Button("Pause_Collider");

        script.Pause_Logo_GUI = Image(new GameObject("Pause_Logo") { active = false });
        script.Resume_GUI = Label("Resume", "Resume", false);
        Button("Resume_Collider");
        script.Restart_GUI = Label("Restart", "Restart", false);
        Button("Restart_Collider");
        script.Main_Menu_GUI = Label("Main_Menu", "Main Menu", false);
        Button("Main_Menu_Collider");
        script.Volume_GUI = Label("Volume", "", false);
        Button("Volume_Collider");

        script.GUI_Instructions_Logo = Image(new GameObject("Instructions_Logo") { active = false });
        script.GUI_Instructions = Label("Instructions", "", false);
        script.GO_Instruction_Checkbox_Checked = Image(new GameObject("Checkbox_Checked") { active = false });
        script.GO_Instruction_Checkbox_Un_Checked = Image(new GameObject("Checkbox_Un_Checked") { active = false });
        Button("CheckBox_Collider");

        script.GUI_Well_Done = Image(new GameObject("Well_Done") { active = false });
        script.GUI_Section_Info = Label("Section_Info", "", false);
        script.GUI_Continue_Info = Label("Continue_Info", "", false);

        script.GUI_Trial_Logo = Image(new GameObject("Trial_Logo") { active = false });
        script.GUI_Trail_Text = Label("Trial_Text", "", false);
        script.GUI_Full_Version = Label("Full_Version", "Get the full version", false);
        script.GO_Full_Version_Collider = Button("Full_Version_Collider");
        // Button takes no active flag, so this collider is switched off afterwards; while
        // inactive, Raycast skips it.
        script.GO_Full_Version_Collider.active = false;

        // The track's top is at y = 0, under the ball from z = 0 on, 2 wide; one stretch has no sides.
        for (int z = 0; z < 400; z += 100)
            Box("Platform", new Vector3(0, -0.5f, z + 50), new Vector3(2, 1, 100));
        // Platforms cover z 0..400 and, from the loop's boxes at 480 to 1280, z 480..1380, with
        // this 80-long box filling z 400..480. All are 2 wide, so Physics.Step holds the ball up
        // only while its x stays within -1..1.
        Box("Platform_No_Sides", new Vector3(0, -0.5f, 440), new Vector3(2, 1, 80));
        for (int z = 480; z < 1300; z += 100)
            Box("Platform", new Vector3(0, -0.5f, z + 50), new Vector3(2, 1, 100));
    }

    /// <summary>A menu level's camera and the object that holds its script.</summary>
    static T Menu<T>(string name) where T : MonoBehaviour, new()
    {
        // Each menu level gets exactly one camera, made before the script's object.
        CameraObject("Main_Camera", new Vector3(0, 0, -10));
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject CameraObject(string name, Vector3 position)
    {
        var camera = new GameObject(name);
        camera.transform.position = position;
        camera.AddComponent<Camera>();
        return camera;
    }

    static GameObject Label(string name, string text, bool active = true)
    {
        var label = new GameObject(name) { active = active };
        label.AddComponent<GUIText>().text = text;
        return label;
    }

    static GameObject Image(GameObject image)
    {
        // The Renderer gives the object a material colour that the script can set and the show
        // command prints.
        image.AddComponent<Renderer>();
        return image;
    }

    static GameObject Box(string name, Vector3 centre, Vector3 size)
    {
        var box = new GameObject(name);
        box.transform.position = centre;
        // The collider is centred on the object's position, so size is the full extent: a size x
        // of 30 reaches 15 either side.
        box.AddComponent<BoxCollider>().size = size;
        return box;
    }

    /// <summary>A screen button's collider, in a row of its own place on screen.</summary>
    static GameObject Button(string name) => Box(name, new Vector3(100 + 40 * buttons++, 100, -1), new Vector3(30, 10, 1));
}
