/*
 * Drives Section 1 through the Play helpers and checks the HUD labels, the ball and camera
 * positions, the time scale, the music and the PlayerPrefs the game leaves behind. Each Run
 * restarts the host at Main_Menu, so the scene is rebuilt every time while PlayerPrefs carry over.
 * That is why most Runs begin with Game, which clicks Play_Button and then Backdrop to get past
 * the instructions. Assertions read the scene the last Run ended in.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    /// <summary>
    /// Read from the scene of the last Run; z follows the track, as the Distance label tracks it, x
    /// is the sideways place, and y stays 0 while the ball is on the track.
    /// </summary>
    static Vector3 Ball => Find("Ball").transform.position;

    /// <summary>
    /// True when every named object is active, and vacuously true with no names; Find throws unless
    /// exactly one object has the name.
    /// </summary>
    static bool Shown(params string[] names) => names.All(name => Find(name).active);

    static bool Hidden(params string[] names) => names.All(name => !Find(name).active);

    /// <summary>
    /// The three labels that give way to the Countdown digit in the last seconds of life.
    /// </summary>
    static readonly string[] Hud = { "Distance", "Speed", "Life" };

    [Fact]
    public void InstructionsFreezeTimeTheCheckboxTogglesAndATapStartsPlay()
    {
        // Without Backdrop the instructions stay up, and three seconds of waiting show that time
        // is frozen: Life still reads 10 and the ball has not moved.
        Run("click Play_Button", "wait 3");
        Assert.EndsWith("Don't show this again", Text("Instructions"));
        Assert.True(Shown("Instructions", "Instructions_Logo", "Checkbox_Un_Checked") && Hidden("Checkbox_Checked", "Pause", "Distance"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Life : 10 Sec", Text("Life"));
        Assert.Equal(0, Ball.z);

        // Two checkbox clicks return it to unchecked and save 0, and the instructions stay until
        // Backdrop is clicked.
        Run("click Play_Button", "click CheckBox_Collider", "click CheckBox_Collider");
        Assert.Equal(0, PlayerPrefs.GetInt("Main_Menu_Toggle2"));
        Assert.True(Shown("Checkbox_Un_Checked", "Instructions") && Hidden("Checkbox_Checked"));

        // One click and then Backdrop saves 1 and starts play with the HUD, the music and a time
        // scale of 1.
        Run("click Play_Button", "click CheckBox_Collider", "click Backdrop");
        Assert.Equal(1, PlayerPrefs.GetInt("Main_Menu_Toggle2"));
        Assert.True(Shown("Distance", "Speed", "Life", "Pause") && Hidden("Instructions", "Instructions_Logo", "Checkbox_Checked"));
        Assert.True(Find("Main_Light").audio.isPlaying);
        Assert.Equal(1, Time.timeScale);

        // A fresh Run reads Main_Menu_Toggle2 as 1 and goes straight to play.
        Run("click Play_Button");
        Assert.True(Hidden("Instructions") && Shown("Pause"));
        Assert.True(Find("Main_Light").audio.isPlaying);
    }

    [Fact]
    public void TiltSetsTheSpeedAndSteersTheBallWhichTheCameraFollows()
    {
        // A forward tilt of -0.5 gives 50mph. Over 2 s the ball covers about 20 units, roughly 10
        // a second, Life drops from 10 to 8, and the camera trails 5 units behind at a height of
        // 2.5.
        Run(Game("tilt -0.5 0", "wait 2"));
        Assert.Equal("Speed : 50mph", Text("Speed"));
        Assert.InRange(Ball.z, 19.5f, 20.5f);
        Assert.Matches("^Distance : (19|20)M$", Text("Distance"));
        Assert.Equal("Life : 8 Sec", Text("Life"));
        Assert.Equal((Ball.z - 5, 2.5f), (Find("Main_Camera").transform.position.z, Find("Main_Camera").transform.position.y));

        // A stronger tilt lowers the speed; at -2 it reaches 0, so the ball never leaves z 0.
        Run(Game("tilt -0.9 0", "wait 0.5"));
        Assert.Equal("Speed : 5mph", Text("Speed"));

        Run(Game("tilt -2 0", "wait 0.5"));
        Assert.Equal("Speed : 0mph", Text("Speed"));
        Assert.Equal(0, Ball.z);
    }

    [Fact]
    public void SidesHoldTheBallOnTheTrack()
    {
        // A sideways tilt of -0.5 pushes the ball to positive x and 0.5 to negative x. The two
        // stops differ, 0.6105 against -0.6305, and y staying 0 shows the ball did not fall.
        Run(Game("tilt -0.95 -0.5", "wait 1"));
        Assert.Equal(0.6105f, Ball.x);
        Run(Game("tilt -0.95 0.5", "wait 1"));
        Assert.Equal(-0.6305f, Ball.x);
        Assert.Equal(0, Ball.y);
    }

    [Fact]
    public void GameReadsTheSensitivitiesSavedInTheSettings()
    {
        // Pressing both tracks at -35 clamps the knobs to -29, which saves 9.1 and 10. After 0.1 s
        // the ball sits at x = 5 * 0.5 / 9.1, about 0.2747, and the speed reads 20mph.
        Run("click Settings_Button_Collider", "click Slide_1_Back -35", "click Slide_2_Back -35");
        Run(Game("tilt -0.5 -0.5", "wait 0.1"));
        Assert.Equal(5 * 0.5f / 9.1f, Ball.x, 4);
        Assert.Equal("Speed : 20mph", Text("Speed"));
    }

    [Fact]
    public void LifeCountsDownShowsTheLastDigitsAndEndsTheGame()
    {
        // A stale score of 99 that game over must replace.
        PlayerPrefs.SetInt("MG_Score", 99);
        // Life shows whole seconds rounded down, so 10 - 3.5 = 6.5 shows as 6. At 6.5 s, 3.5 s
        // remain and the digit 3 replaces the HUD; at 9.5 s it shows 0; by 10.5 s the game over
        // level loads.
        Run(Game("tilt -0.95 0", "wait 3.5"));
        Assert.Equal("Life : 6 Sec", Text("Life"));
        Assert.True(Shown(Hud) && Hidden("Countdown"));
        Run(Game("tilt -0.95 0", "wait 6.5"));
        Assert.Equal("3", Text("Countdown"));
        Assert.True(Shown("Countdown") && Hidden(Hud));
        Run(Game("tilt -0.95 0", "wait 9.5"));
        Assert.Equal("0", Text("Countdown"));
        Assert.EndsWith("level Game_Over_Menu\n", Run(Game("tilt -0.95 0", "wait 10.5")));
        // The score saved at game over replaces the earlier 99 with 0.
        Assert.Equal(0, PlayerPrefs.GetInt("MG_Score"));
    }

    [Fact]
    public void EachCheckpointAddsLifeOnce()
    {
        // About 2.5 s at roughly 10 units a second passes a checkpoint, and -0.95 then keeps the
        // ball slow for a second. With no checkpoint, 3.5 s would leave 6 Sec, as the countdown
        // test shows, so 21 means 15 seconds were added a single time.
        Run(Game("tilt -0.5 0", "wait 2.5", "tilt -0.95 0", "wait 1"));
        Assert.Equal("Life : 21 Sec", Text("Life"));
    }

    [Fact]
    public void FallingOffTheTrackWithoutSidesEndsTheGame()
    {
        // 41 s at about 10 units a second is about 410 units. The sideways tilt then rolls the
        // ball off where the track has no sides, and the saved score of 410 to 440 matches the
        // distance reached.
        Assert.EndsWith("level Game_Over_Menu\n", Run(Game("tilt -0.5 0", "wait 41", "tilt -0.5 -0.5", "wait 2")));
        Assert.InRange(PlayerPrefs.GetInt("MG_Score"), 410, 440);
    }

    [Fact]
    public void PauseFreezesTimeAndItsButtonsAct()
    {
        // Half a second in, Life reads 9, and it still reads 9 after 2 s of pause because the time
        // scale is 0; the music stops too.
        Run(Game("wait 0.5", "click Pause_Collider", "wait 2"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("Resume", "Restart", "Main_Menu", "Pause_Logo", "Volume") && Hidden("Pause", "Distance"));
        Assert.Equal("Volume On", Text("Volume"));
        Assert.Equal("Life : 9 Sec", Text("Life"));
        Assert.False(Find("Main_Light").audio.isPlaying);

        // Muting from the pause menu writes Main_Menu_Toggle, the same key the main menu volume
        // uses, and flips the label to Volume Off; the music stays off after Resume.
        Run(Game("click Pause_Collider", "click Volume_Collider", "click Resume_Collider"));
        Assert.Equal(1, PlayerPrefs.GetInt("Main_Menu_Toggle"));
        Assert.Equal("Volume Off", Text("Volume"));
        Assert.True(Shown("Pause", "Distance", "Speed", "Life") && Hidden("Resume", "Volume"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Find("Main_Light").audio.isPlaying);

        Run(Game("click Pause_Collider", "click Volume_Collider"));
        Assert.Equal(("Volume On", 0), (Text("Volume"), PlayerPrefs.GetInt("Main_Menu_Toggle")));

        // Section_1_Main_Game is printed twice, once for Play_Button and once for Restart. Leaving
        // for Main_Menu from the pause menu sets the time scale back to 1.
        Assert.EndsWith("level Section_1_Main_Game\nlevel Section_1_Main_Game\n", Run(Game("click Pause_Collider", "click Restart_Collider")));
        Assert.EndsWith("level Main_Menu\n", Run(Game("click Pause_Collider", "click Main_Menu_Collider")));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ResumingDuringTheCountdownBringsBackTheDigit()
    {
        // At 6.5 s the countdown digit is up, and after pause and resume the digit comes back
        // rather than the HUD.
        Run(Game("tilt -0.95 0", "wait 6.5", "click Pause_Collider", "click Resume_Collider"));
        Assert.True(Shown("Countdown") && Hidden(Hud));
    }

    [Fact]
    public void PastTheLiteLimitTheTrialMenuStaysUpAndOnlyItsButtonsWork()
    {
        // Before the limit, the Full_Version button does nothing, so no open command is printed.
        Assert.DoesNotContain("open ", Run(Game("click Full_Version_Collider")));

        // At about 10 units a second, 55 s would reach 550, yet z lies between 500 and 502, so the
        // ball stops at the lite limit under the trial menu with time frozen. The Pause click is
        // ignored, while Full_Version prints an open command, greys its label and loads no
        // Section_2 level.
        var output = Run(Game("tilt -0.5 0", "wait 55", "click Pause_Collider", "click Full_Version_Collider"));
        Assert.Equal("You have exceeded a distance beyond\nyour lite version can permit.", Text("Trial_Text"));
        Assert.True(Shown("Trial_Logo", "Full_Version", "Main_Menu") && Hidden("Pause", "Resume", "Distance"));
        Assert.Equal(0, Time.timeScale);
        Assert.InRange(Ball.z, 500, 502);
        Assert.Contains("open https://", output);
        Assert.Equal(Color.grey, Find("Full_Version").guiText.material.color);
        Assert.DoesNotContain("Section_2", output);

        // Main_Menu is the trial menu's other working button.
        Assert.EndsWith("level Main_Menu\n", Run(Game("tilt -0.5 0", "wait 55", "click Main_Menu_Collider")));
    }
}
