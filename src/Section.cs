/*
 * Drives a tilt-controlled ball down a runway in one of three section scenes, and also runs that
 * scene's HUD, pause menu, instructions screen, trial screen and section-complete screen. Start
 * reads saved preferences and, in sections 2 and 3, carries over life and distance from the
 * section before. Update keeps the camera behind the ball, runs the position check for the current
 * section and handles taps. FixedUpdate turns accelerometer input into sideways movement and
 * forward speed and adds up distance. A repeating one-second timer counts life down, checkpoints
 * along z add time, and the menus work by toggling GameObjects, swapping cameras, setting
 * Time.timeScale and gating each tap target with a *_Button_OK flag, with values passed between
 * scenes through PlayerPrefs keys.
 */
using UnityEngine;

[System.Serializable]
public class Section : MonoBehaviour {
	
	public GameObject C_Main_Cam;
	public GameObject C_Pause_Cam;
	public GameObject L_Main_Light;
	public GameObject GUI_Distance;
	public GameObject GUI_Speed;
	public GameObject GUI_Life;
	public GameObject GUI_321;
	
	/// <summary>
	/// Divisor for sideways tilt, so a larger value moves the ball less per physics step; Start
	/// replaces it with the saved "Acc_Sen_X" when that is nonzero.
	/// </summary>
	private float F_Accel_Sensitivity = 5;
	/// <summary>
	/// Multiplier that turns forward tilt into speed; Start always overwrites it, with 25 when the
	/// saved "Acc_Sen_Y" is 0.
	/// </summary>
	private float F_Accel_Sensitivity_Y = 80;
	/// <summary>
	/// How far the camera trails behind the ball along z.
	/// </summary>
	private float F_cam_dis = 5;
	/// <summary>
	/// Seconds of life left: Game_Life_Timer takes 1 off per tick, each checkpoint adds 15, and
	/// values 3 down to 0 swap the HUD for the countdown digit. Section_2_Start and Section_3_Start
	/// replace it with the carried-over life plus 25.
	/// </summary>
	private int I_timer_count = 10;
	
	/// <summary>
	/// One-shot checkpoint flags: each is cleared the first time the ball passes its z threshold,
	/// so that checkpoint adds time only once. Flag 11 guards the section-end screen instead of a
	/// time bonus.
	/// </summary>
	private bool B_Time_Increase_1 = true;
	private bool B_Time_Increase_2 = true;
	private bool B_Time_Increase_3 = true;
	private bool B_Time_Increase_4 = true;
	private bool B_Time_Increase_5 = true;
	private bool B_Time_Increase_6 = true;
	private bool B_Time_Increase_7 = true;
	private bool B_Time_Increase_8 = true;
	private bool B_Time_Increase_9 = true;
	private bool B_Time_Increase_10 = true;
	private bool B_Time_Increase_11 = true;
	
	/// <summary>
	/// Set by OnCollisionEnter; once true, the position checks stop clamping x for the rest of the
	/// scene.
	/// </summary>
	private bool B_No_Sides = false;
	
	/// <summary>
	/// Forward speed from 0 to 10, used as the z velocity and shown times 5 as mph.
	/// </summary>
	private int I_speed;
	/// <summary>
	/// Running sum of the z gained each physics step, seeded from "Extra_Section_Distance" in
	/// sections 2 and 3.
	/// </summary>
	private float F_distanceTravelled = 0 ;
	/// <summary>
	/// Ball z from the previous physics step, used both for the distance delta and for stop
	/// detection.
	/// </summary>
	private float F_lastPosition = 0 ;
	/// <summary>
	/// Whole metres travelled, refreshed in FixedUpdate; Update opens the trial screen once it
	/// passes 500.
	/// </summary>
	private int I_result;
	
	/// <summary>
	/// True while the ball's z has not changed at two-decimal precision; it stops the speed label
	/// from being updated.
	/// </summary>
	private bool B_ball_stop = false;
	
	/// <summary>
	/// Instructions and Trial_Expired_Menu clear these gates, so taps on those colliders are
	/// ignored while those screens are up.
	/// </summary>
	private bool B_Pause_Button_OK = true; // bool by pass to stop working after selected
	private bool B_Resume_Button_OK = true; // bool by pass to stop working after selected
	private bool B_Restart_Button_OK = true; // bool by pass to stop working after selected
	private bool B_Main_Menu_Button_OK = true; // bool by pass to stop working after selected
	private bool B_Volume_Icon_Button_OK = true; // bool by pass to stop working after selected
	
	public GameObject GUI_Well_Done;
	public GameObject GUI_Section_Info;
	public GameObject GUI_Continue_Info;
	/// <summary>
	/// True while the section-complete screen is shown; the next tap that hits any collider saves
	/// progress and loads the next scene.
	/// </summary>
	private bool B_Screen_Reader = false;
	
	public GameObject Pause_Logo_GUI;
	public GameObject Pause_GUI;
	public GameObject Resume_GUI;
	public GameObject Restart_GUI;
	public GameObject Main_Menu_GUI;
	public GameObject Volume_GUI;
	
	/// <summary>
	/// Mirrors "Main_Menu_Toggle", where 0 is volume on and 1 is off; it is only loaded in
	/// Update_Volume_State, so it stays 0 until the first pause.
	/// </summary>
	private int I_toggle; // used to remember if the sound fx have been altered
	
	/// <summary>
	/// Reused on every click for the pointer ray and its hit.
	/// </summary>
	private Ray R_ray;
	private RaycastHit RH_rayCastHit;
	
	/// <summary>
	/// Set by Section_2_Start or Section_3_Start; they choose which position check Update runs and
	/// which scene the continue tap loads.
	/// </summary>
	private bool B_Section_2_Active = false;
	private bool B_Section_3_Active = false;
	
	public GameObject GUI_Instructions_Logo;
	public GameObject GUI_Instructions;
	/// <summary>
	/// True while the instructions are shown; any tap that hits a collider other than the checkbox
	/// closes them.
	/// </summary>
	private bool B_Instructions_Menu = false;
	
	public GameObject GO_Instruction_Checkbox_Checked;
	public GameObject GO_Instruction_Checkbox_Un_Checked;
	/// <summary>
	/// Only true while the instructions are shown, so the checkbox collider does nothing during
	/// play.
	/// </summary>
	private bool B_CheckBox_Button_OK = false;
	/// <summary>
	/// Mirrors "Main_Menu_Toggle2", where 1 means the instructions are not shown again.
	/// </summary>
	private int I_toggle2; // used to remember if the instructions should be hidden
	
	public GameObject GUI_Trial_Logo;
	public GameObject GUI_Trail_Text;
	public GameObject GUI_Full_Version;
	/// <summary>
	/// Set by Trial_Expired_Menu, and it enables the tap on the full-version collider.
	/// </summary>
	public bool B_Full_Version_OK = false; // bool for logo
	public GameObject GO_Full_Version_Collider;
	
	/// <summary>
	/// Freezes the game with timeScale 0, shows the instruction text and checkbox, hides the HUD
	/// and pause button and switches to the pause camera. Every menu tap except the checkbox is
	/// disabled until Read_User_Input closes the screen. The checkbox image shown is chosen from
	/// I_toggle2.
	/// </summary>
	public virtual void Instructions() // function to spawn the instructions
	{
		
		Time.timeScale = 0;
		
		GUI_Instructions_Logo.active = true;
		GUI_Instructions.guiText.text = "-Tilt left and right to control the ball"+ "\n" + "\n" + "\n" +
			 "-Tilt up and down to control the speed"+ "\n" + "\n" + "\n" +
			 "-dodge all obstacles"+ "\n" + "\n" + "\n" +
			 "-get to bridges to gain more time"+ "\n" + "\n" + "\n" +
			 "-try to get as far as you can!"+ "\n" + "\n" + "\n" + "\n" +
			 "*Click the screen to continue*" + "\n"+ "\n" + "\n" + "\n" + 
			 "Don't show this again";
		GUI_Instructions.active = true;
		
		GUI_Distance.active = false;
		GUI_Speed.active = false;
		GUI_Life.active = false;
		GUI_321.active = false;
		
		Pause_GUI.active = false;
		
		C_Main_Cam.camera.active = false;
		C_Pause_Cam.camera.active = true;
		
		B_Instructions_Menu = true;
		
		B_Pause_Button_OK = false;
		B_Resume_Button_OK = false;
		B_Restart_Button_OK = false;
		B_Main_Menu_Button_OK = false;
		B_Volume_Icon_Button_OK = false;
		B_CheckBox_Button_OK = true;
		
		
		// A value of 0 shows the unchecked box; any other value shows the checked one.
		if (I_toggle2 == 0)
			GO_Instruction_Checkbox_Un_Checked.active = true;
		else
			GO_Instruction_Checkbox_Checked.active = true;
		
	}
	
	
	
	public virtual void  Start (){
		// Play starts on the main camera; Instructions may swap straight back to the pause camera.
		C_Main_Cam.camera.active = true;
		
		C_Pause_Cam.camera.active = false;
		I_toggle2 = PlayerPrefs.GetInt ("Main_Menu_Toggle2");
		
		// The instructions appear only outside the Section 2 and 3 scenes, and only when "Don't
		// show this again" is unticked. Otherwise the music starts now if the volume preference is
		// 0; when the instructions show, it starts on dismissal instead.
		if (I_toggle2 ==0 && Application.loadedLevelName != "Section_2_Main_Game" && Application.loadedLevelName != "Section_3_Main_Game")
			Instructions();
		
		else
			if(PlayerPrefs.GetInt("Main_Menu_Toggle") == 0)
							L_Main_Light.audio.Play();

		// These overwrite the timer and distance, so they must run before the timer is started
		// below.
		if (Application.loadedLevelName == "Section_2_Main_Game") 
			Section_2_Start();
		
		if (Application.loadedLevelName == "Section_3_Main_Game") 
			Section_3_Start();
		
		// Seeding the last position keeps the ball's starting z from being counted as distance on
		// the first physics step.
		F_lastPosition = this.transform.position.z ;
		Screen.sleepTimeout = 0;
		
		// The first tick fires almost at once, so a life of 10 shows 9 straight away. Invoke
		// timing follows scaled time, so the countdown freezes while timeScale is 0.
		InvokeRepeating("Game_Life_Timer" , 0.0001f, 1);
		
		// PlayerPrefs.GetFloat returns 0 for a missing key, so 0 is treated as "not set" and the
		// default is used.
		if (PlayerPrefs.GetFloat("Acc_Sen_X")== 0)
			F_Accel_Sensitivity = 5;
			
		else
			F_Accel_Sensitivity = PlayerPrefs.GetFloat("Acc_Sen_X");
			
		// The fallback here is 25, not the 80 the field starts with.
		if (PlayerPrefs.GetFloat("Acc_Sen_Y")== 0)
			F_Accel_Sensitivity_Y = 25;
			
		else
			F_Accel_Sensitivity_Y = PlayerPrefs.GetFloat("Acc_Sen_Y");
		
	}
	
	public virtual void  Update (){
		
		// Distance is checked every frame against the 500 m limit.
		if (I_result > 500) 
			Trial_Expired_Menu();

		
		// The camera follows the ball on z, 5 behind, and on y, 2.5 above, while its x is left
		// unchanged. Transform.position returns a Vector3 copy, so each axis is edited on a local
		// and written back.
		Vector3 V_cam_pos = C_Main_Cam.transform.position;
		V_cam_pos.z = this.transform.position.z - F_cam_dis ;
		C_Main_Cam.transform.position = V_cam_pos;
		V_cam_pos = C_Main_Cam.transform.position;
		V_cam_pos.y = this.transform.position.y + 2.5f ;
		C_Main_Cam.transform.position = V_cam_pos;
		
		// Exactly one position check runs per frame, and the Section 1 check runs when neither
		// section flag is set.
		if (!B_Section_2_Active && !B_Section_3_Active)
			Check_Ball_Position();
		
		if (B_Section_2_Active)
			Check_Ball_Position_Section_2();
		
		if (B_Section_3_Active)
			Check_Ball_Position_Section_3();
		
		
		Read_User_Input();								// call a function to update GUI user feedback logic

		
	}
	
	
	
	
	/// <summary>
	/// Freezes play and shows the trial text and full-version link over the pause camera with the
	/// HUD hidden. Pause, resume, restart and volume taps are disabled, but the main menu button is
	/// shown and left enabled as the way out.
	/// </summary>
	public virtual void  Trial_Expired_Menu (){		// function that puts the GUI menu instructions in place
		
		Time.timeScale = 0;
		
		C_Main_Cam.camera.active = false;
		C_Pause_Cam.camera.active = true;
		
		GUI_Trial_Logo.active = true;
		GUI_Trail_Text.active = true;
		GUI_Trail_Text.guiText.text = "You have exceeded a distance beyond" + "\n" + 
									  "your lite version can permit.";
		GUI_Full_Version.active = true;
		
		GO_Full_Version_Collider.active = true;
		B_Full_Version_OK = true;
		
		GUI_Distance.active = false;
		GUI_Speed.active = false;
		GUI_Life.active = false;
		GUI_321.active = false;
		
		Pause_GUI.active = false;
		
		B_Pause_Button_OK = false;
		B_Resume_Button_OK = false;
		B_Restart_Button_OK = false;
		B_Volume_Icon_Button_OK = false;
		Main_Menu_GUI.active = true;
		
	}
	
	/// <summary>
	/// Loads the volume preference into I_toggle and sets the label from it; values other than 0
	/// and 1 leave the text unchanged.
	/// </summary>
	public virtual void  Update_Volume_State (){ // function that updates the sound volume
		
		I_toggle = PlayerPrefs.GetInt ("Main_Menu_Toggle");
		
		if (I_toggle == 0)
			Volume_GUI.guiText.text = "Volume On"; // updates text
		
		if (I_toggle == 1)
			Volume_GUI.guiText.text = "Volume Off";
			
	}
	
	/// <summary>
	/// On a left click or touch, a ray is cast from Camera.main through the pointer, and the name
	/// of the collider it hits picks the action, each one gated by its flag. The blocks are
	/// separate ifs, so a single tap can trigger more than one of them.
	/// </summary>
	public virtual void  Read_User_Input (){ // function that reads the user input for selected GUI elements
		
		// Only ever true; the gates are compared against it.
		bool value = true;
		
		if (Input.GetMouseButtonDown(0)) {
			
			
			R_ray = Camera.main.ScreenPointToRay(Input.mousePosition); // set up the raycast
			// If the ray hits no collider, nothing happens, and that includes closing the
			// instructions and continuing from the section-end screen.
			if(Physics.Raycast(R_ray, out RH_rayCastHit)){
				
				
				//----FULL VERSION GUI
				if(RH_rayCastHit.transform.name == "Full_Version_Collider" && B_Full_Version_OK == value){
					
					// Opens the store page externally and greys the label as feedback.
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.greenballrunway");
					GUI_Full_Version.guiText.material.color = Color.grey;
				}
				//-----PAUSE MENU----------------------------------------------------------------------------------------
				if(RH_rayCastHit.transform.name == "Pause_Collider" && B_Pause_Button_OK == value){ // pause button
					// Pausing freezes time, swaps the HUD for the menu items, switches cameras and
					// pauses the music. Update_Volume_State also loads I_toggle here, before the
					// volume button can be used.
					Time.timeScale = 0;
					Pause_GUI.active = false;
					Resume_GUI.active = true;
					Restart_GUI.active = true;
					Main_Menu_GUI.active = true;
					Pause_Logo_GUI.active = true;
					Volume_GUI.active = true;
					
					GUI_Distance.active = false;
					GUI_Speed.active = false;
					GUI_Life.active = false;
					GUI_321.active = false;
					
					C_Main_Cam.camera.active = false;
					C_Pause_Cam.camera.active = true;
					
					L_Main_Light.audio.Pause();
					Update_Volume_State(); // updates the text of the volume GUI
					
				}
				
				// Resuming reverses the pause: it hides the menu, restores the camera and
				// timeScale 1, and brings back the HUD or the countdown digit.
				if(RH_rayCastHit.transform.name == "Resume_Collider" && B_Resume_Button_OK == value){ // resume button
					Pause_GUI.active = true;
					Resume_GUI.active = false;
					Restart_GUI.active = false;
					Main_Menu_GUI.active = false;
					Pause_Logo_GUI.active = false;
					Volume_GUI.active = false;
					
					// Resuming during the final countdown (life 3 to 0) brings back the digit
					// instead of the HUD. This matches what the timer is showing.
					if (I_timer_count <= 3)
					{
						GUI_321.active = true;
					}
					else
					{
										GUI_Distance.active = true;
										GUI_Speed.active = true;
										GUI_Life.active = true;
					}
					C_Main_Cam.camera.active = true;
					C_Pause_Cam.camera.active = false;
					
					Time.timeScale = 1;
					
					// Play or Stop here applies any volume change made while paused.
					if(PlayerPrefs.GetInt("Main_Menu_Toggle") == 0)
							L_Main_Light.audio.Play();
					else
							L_Main_Light.audio.Stop();
					
				}
				
				// Restart always loads Section_1_Main_Game, whichever section is running.
				if(RH_rayCastHit.transform.name == "Restart_Collider" && B_Restart_Button_OK == value){ // restart button
					// Time.timeScale carries across scene loads, so it is reset to 1 before
					// loading.
					Time.timeScale = 1;
					Restart_GUI.guiText.material.color = Color.grey;
					Restart_GUI.guiText.text = "Loading..";
					Application.LoadLevel("Section_1_Main_Game");
				}
				
				if(RH_rayCastHit.transform.name == "Main_Menu_Collider" && B_Main_Menu_Button_OK == value){ // main menu button
					Time.timeScale = 1;
					Main_Menu_GUI.guiText.material.color = Color.grey;
					Main_Menu_GUI.guiText.text = "Loading..";
					Application.LoadLevel("Main_Menu");
					
				}
				
				// Flips the saved volume flag between 0 and 1 and updates the label; the music
				// itself changes on resume.
				if(RH_rayCastHit.transform.name == "Volume_Collider" && B_Volume_Icon_Button_OK == value){ // volume sound button
					
					if (I_toggle == 0) // is it true?
					{
					Volume_GUI.guiText.text = "Volume Off";
					I_toggle = 1;
					PlayerPrefs.SetInt ("Main_Menu_Toggle" , I_toggle);
					
					}
					
					else if (I_toggle == 1) // is it false ?
					{
					Volume_GUI.guiText.text = "Volume On";
					I_toggle = 0;
					PlayerPrefs.SetInt ("Main_Menu_Toggle" , I_toggle);
					}
					
				}
				//----------------------------------------------------------------------------------------
				
				//---CHECK BOX CLICKED
				if (RH_rayCastHit.transform.name == "CheckBox_Collider" && B_CheckBox_Button_OK == value){
					
					// Flipping the checkbox saves "Main_Menu_Toggle2" at once, and a value of 1
					// makes Start skip the instructions next time.
					if (I_toggle2 == 0) // is it true?
					{
						
						GO_Instruction_Checkbox_Checked.active = true;
						GO_Instruction_Checkbox_Un_Checked.active = false;
						I_toggle2 = 1;
						
						PlayerPrefs.SetInt ("Main_Menu_Toggle2" , I_toggle2);
						
					}
					
					else if (I_toggle2 == 1) // is it false ?
					{
						
						GO_Instruction_Checkbox_Un_Checked.active = true;
						GO_Instruction_Checkbox_Checked.active = false;
						I_toggle2 = 0;
						
						PlayerPrefs.SetInt ("Main_Menu_Toggle2" , I_toggle2);
					}
					
					
				}
				
				//---------------------------------------------------------------------------------------
				//---Instructions
				else if (B_Instructions_Menu){ // instructions
					Time.timeScale=1;
					B_Instructions_Menu = false;
					
					
					GUI_321.active = false;
					
					GUI_Distance.active = true;
					GUI_Speed.active = true;
					GUI_Life.active = true;
					Pause_GUI.active = true;
					
					
					GUI_Instructions_Logo.active = false;
					GUI_Instructions.active = false;
					
					C_Main_Cam.camera.active = true;
					C_Pause_Cam.camera.active = false;
					// Play mode is restored: every menu gate is re-enabled and the checkbox is
					// disabled.
					B_Pause_Button_OK = true;
					B_Resume_Button_OK = true;
					B_Restart_Button_OK = true;
					B_Main_Menu_Button_OK = true;
					B_Volume_Icon_Button_OK = true;
					B_CheckBox_Button_OK = false;
					
					GO_Instruction_Checkbox_Un_Checked.active = false;
					GO_Instruction_Checkbox_Checked.active = false;
					
					// The music starts here because Start held it back while the instructions were
					// up.
					if(PlayerPrefs.GetInt("Main_Menu_Toggle") == 0)
							L_Main_Light.audio.Play();
					
				}

				
				
				//-----------------------------------Screen Reader
				if (B_Screen_Reader) // screen reader
				{
					// A tap on the section-end screen resumes time, shows the loading text and
					// saves distance and life for the next scene's Section_*_Start, which adds 25
					// to that life.
					Time.timeScale = 1;
					GUI_Well_Done.active = false;
					GUI_Section_Info.active = false;
					GUI_Continue_Info.guiText.text = " Loading...";
					B_Screen_Reader =false;
					
					// The distance is stored as an int, so the fractional metres are dropped.
					PlayerPrefs.SetInt("Extra_Section_Distance" , (int)(F_distanceTravelled));
					PlayerPrefs.SetInt("Extra_Section_Life" , I_timer_count);
					
					// From Section 2 the next scene is Section 3, and from Section 1 it is Section 2.
					// Section 3 loads itself again below.
					if (B_Section_2_Active)
						Application.LoadLevel("Section_3_Main_Game");
					else if (!B_Section_3_Active)
						Application.LoadLevel("Section_2_Main_Game");
					
								if (B_Section_3_Active)
										Application.LoadLevel("Section_3_Main_Game");
				}
				
			}
			
			
			
			
		}
		
		
	}
	
	/// <summary>
	/// Section 1 checks, run every frame: each of ten z thresholds, from 20 to 1010 and 110 apart,
	/// adds 15 seconds once. Past 1120 the section-complete screen appears. Falling below y -4 ends
	/// the game, and x is clamped to the runway unless B_No_Sides is set.
	/// </summary>
	public virtual void  Check_Ball_Position (){
		
		bool value = true;
		
		// Each block is tested on its own, so a ball that jumps from z 10 to 135 in one frame
		// passes the first two thresholds and gains 30 seconds.
		if (this.transform.position.z > 20  &&  B_Time_Increase_1 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_1 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 130  &&  B_Time_Increase_2 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_2 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 240  &&  B_Time_Increase_3 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_3 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 350  &&  B_Time_Increase_4 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_4 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 460  &&  B_Time_Increase_5 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_5 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 570  &&  B_Time_Increase_6 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_6 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 680  &&  B_Time_Increase_7 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_7 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 790  &&  B_Time_Increase_8 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_8 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 900  &&  B_Time_Increase_9 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_9 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 1010  &&  B_Time_Increase_10 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_10 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 1120  &&  B_Time_Increase_11 == value)
        {
					
					// Time is frozen, the HUD is hidden and the congratulation and continue texts
					// are shown. B_Screen_Reader is armed so the next tap moves on, and the pause
					// button is disabled so it cannot compete with that tap.
					Time.timeScale = 0;
					GUI_Distance.active = false;
					GUI_Speed.active = false;
					GUI_Life.active = false;
					GUI_Section_Info.guiText.text =  "You have successfully beaten" + "\n"
													+ "the challenge of Section 1." + "\n" +
													"The next section is very difficult," + "\n" +
													"and if you die, you will be sent" + "\n" +
													"back to the start of the game." + "\n" +
													"Good Luck and tap the screen to" + "\n" +
													"continue to Section 2";
					
					GUI_Well_Done.active = true;
					GUI_Section_Info.active = true;
					GUI_Continue_Info.guiText.text = "tap the screen" + "\n" +
													"to continue";
					GUI_Continue_Info.active = true;
					
					B_Screen_Reader = true;
					B_Pause_Button_OK = false;
					Pause_GUI.active =false;
        }
			
				//----------------------------------------------------------------------------
				if (this.transform.position.y <-4)
				{
					// A fall saves the whole metres travelled as "MG_Score" before loading the
					// game-over scene.
					PlayerPrefs.SetInt("MG_Score",(int)(F_distanceTravelled));
					Application.LoadLevel("Game_Over_Menu");
				}
		
		if (!B_No_Sides)		
		{
		// The bounds are asymmetric: x at or above 0.61 snaps to 0.6105, and at or below -0.63
		// snaps to -0.6305, so for example x 0.65 becomes 0.6105.
		if (this.transform.position.x >= 0.61f)
		{
			Vector3 V_pos = this.transform.position;
       		V_pos.x = 0.6105f;
			this.transform.position = V_pos;
		}
		
		if (this.transform.position.x <= -0.63f) 
		{
			Vector3 V_pos = this.transform.position;
        	V_pos.x = -0.6305f;
			this.transform.position = V_pos;
		}
		
		}
	}
	
	/// <summary>
	/// Same as Check_Ball_Position, but every threshold is 28 further along: checkpoints run from
	/// 48 to 1038, the end comes past 1148, and the text refers to Section 3.
	/// </summary>
	public virtual void  Check_Ball_Position_Section_2 (){
		
		bool value = true;
		
		if (this.transform.position.z > 48  &&  B_Time_Increase_1 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_1 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 158  &&  B_Time_Increase_2 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_2 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 268  &&  B_Time_Increase_3 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_3 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 378  &&  B_Time_Increase_4 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_4 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 488  &&  B_Time_Increase_5 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_5 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 598  &&  B_Time_Increase_6 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_6 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 708  &&  B_Time_Increase_7 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_7 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 818  &&  B_Time_Increase_8 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_8 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 928  &&  B_Time_Increase_9 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_9 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 1038  &&  B_Time_Increase_10 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_10 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 1148  &&  B_Time_Increase_11 == value)
        {
					
					Time.timeScale = 0;
					GUI_Distance.active = false;
					GUI_Speed.active = false;
					GUI_Life.active = false;
					GUI_Section_Info.guiText.text =  "You have successfully beaten" + "\n"
													+ "the challenge of Section 2." + "\n" +
													"The next section is very difficult," + "\n" +
													"and if you die, you will be sent" + "\n" +
													"back to the start of the game." + "\n" +
													"Good Luck and tap the screen to" + "\n" +
													"continue to Section 3";
					
					GUI_Well_Done.active = true;
					GUI_Section_Info.active = true;
					GUI_Continue_Info.guiText.text = "tap the screen" + "\n" +
													"to continue";
					GUI_Continue_Info.active = true;
					
					B_Screen_Reader = true;
					B_Pause_Button_OK = false;
					Pause_GUI.active = false;
					
        }
			
				//----------------------------------------------------------------------------
				if (this.transform.position.y <-4)
				{
					PlayerPrefs.SetInt("MG_Score",(int)(F_distanceTravelled));
					Application.LoadLevel("Game_Over_Menu");
				}
		
		if (!B_No_Sides)		
		{
		if (this.transform.position.x >= 0.61f)
		{
			Vector3 V_pos = this.transform.position;
       		V_pos.x = 0.6105f;
			this.transform.position = V_pos;
		}
		
		if (this.transform.position.x <= -0.63f) 
		{
			Vector3 V_pos = this.transform.position;
        	V_pos.x = -0.6305f;
			this.transform.position = V_pos;
		}
		
		}
	}
	
	/// <summary>
	/// Uses the same thresholds as the Section 2 check; only the end text differs, and it refers to
	/// Section 4.
	/// </summary>
	public virtual void  Check_Ball_Position_Section_3 (){
		
		bool value = true;
		
		if (this.transform.position.z > 48  &&  B_Time_Increase_1 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_1 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 158  &&  B_Time_Increase_2 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_2 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 268  &&  B_Time_Increase_3 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_3 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 378  &&  B_Time_Increase_4 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_4 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 488  &&  B_Time_Increase_5 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_5 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 598  &&  B_Time_Increase_6 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_6 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 708  &&  B_Time_Increase_7 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_7 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 818  &&  B_Time_Increase_8 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_8 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 928  &&  B_Time_Increase_9 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_9 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 1038  &&  B_Time_Increase_10 == value)
        {
					I_timer_count = I_timer_count + 15;
                  B_Time_Increase_10 = false; // bool to stop the time being continualy added
        								
		}
		
		if (this.transform.position.z > 1148  &&  B_Time_Increase_11 == value)
        {
					
					Time.timeScale = 0;
					GUI_Distance.active = false;
					GUI_Speed.active = false;
					GUI_Life.active = false;
					GUI_Section_Info.guiText.text =  "You have successfully beaten" + "\n"
													+ "the challenge of Section 3." + "\n" +
													"The next section is very difficult," + "\n" +
													"and if you die, you will be sent" + "\n" +
													"back to the start of the game." + "\n" +
													"Good Luck and tap the screen to" + "\n" +
													"continue to Section 4";
					
					GUI_Well_Done.active = true;
					GUI_Section_Info.active = true;
					GUI_Continue_Info.guiText.text = "tap the screen" + "\n" +
													"to continue";
					GUI_Continue_Info.active = true;
					
					B_Screen_Reader = true;
					B_Pause_Button_OK = false;
					Pause_GUI.active = false;
					
        }
			
				//----------------------------------------------------------------------------
				if (this.transform.position.y <-4)
				{
					PlayerPrefs.SetInt("MG_Score",(int)(F_distanceTravelled));
					Application.LoadLevel("Game_Over_Menu");
				}
		
		if (!B_No_Sides)		
		{
		if (this.transform.position.x >= 0.61f)
		{
			Vector3 V_pos = this.transform.position;
       		V_pos.x = 0.6105f;
			this.transform.position = V_pos;
		}
		
		if (this.transform.position.x <= -0.63f) 
		{
			Vector3 V_pos = this.transform.position;
        	V_pos.x = -0.6305f;
			this.transform.position = V_pos;
		}
		
		}
	}
	
	/// <summary>
	/// Tilt on the accelerometer's y axis moves the ball directly in x by -acceleration.y /
	/// F_Accel_Sensitivity. For example, y -0.5 with sensitivity 5 moves it +0.1 each physics step.
	/// </summary>
	public virtual void  FixedUpdate (){
		
		Vector3 V_pos = transform.position;
		V_pos.x = transform.position.x + -Input.acceleration.y/F_Accel_Sensitivity;
		transform.position = V_pos;
				
		// Speed is (acceleration.x + 0.95) times the Y sensitivity, truncated and clamped to 0 to
		// 10. For example, x -0.8 with 25 gives 3.75, which becomes 3 and is shown as 15 mph; at x
		// -0.95 or lower the speed is 0.
		I_speed = (int)((Input.acceleration.x +0.95f) * F_Accel_Sensitivity_Y);
		
		if (I_speed <0)
			I_speed = 0;
		
		if (I_speed >10)
			I_speed =10;
		
		if (!B_ball_stop)
			GUI_Speed.guiText.text = "Speed : " +(I_speed*5)+ "mph"; // update the Speed GUI
		
		// Velocity is replaced every step: x is 0, so sideways motion comes only from the position
		// write above, y is a steady -3, and z is the speed.
		rigidbody.velocity = new Vector3(0, -3, I_speed);
		// The physics step runs after FixedUpdate, so this delta measures the movement since the
		// previous call.
		F_distanceTravelled += this.transform.position.z - F_lastPosition ;
		
		// check ball stop
		
			if (Mathf.Round(this.transform.position.z*100)/100 == Mathf.Round(F_lastPosition*100)/100)
			{
				// Both z values are rounded to two decimals before comparing, so 12.344 and 12.341
				// both read 12.34 and count as stopped, which shows 0 mph.
				GUI_Speed.guiText.text = "Speed : " +"0"+ "mph";
				B_ball_stop = true;
			}
			
			else
				B_ball_stop = false;
			
			
		
		// This must come after the distance and stop checks, since both compare against the
		// previous z.
		F_lastPosition = this.transform.position.z ;
		
		// Truncated to whole metres; Update's trial check reads this value.
		I_result = (int)(F_distanceTravelled);
		GUI_Distance.guiText.text = "Distance : " + I_result + "M";// update the Distance GUI
		
	}
	
	/// <summary>
	/// Touching an object named "Platform_No_Sides" turns off the x clamp for the rest of the
	/// scene, and nothing here turns it back on.
	/// </summary>
	public virtual void  OnCollisionEnter (Collision collision){
		 
		 if (collision.transform.name == "Platform_No_Sides")
		 	this.B_No_Sides = true;
		 
	}
	
	public virtual void  Game_Life_Timer (){
		
			
            // The count drops before the switch, so the switch sees the new value.
            I_timer_count = I_timer_count -1; // update th timer
            
            switch(I_timer_count) // countdown
            {
            // From 3 down to 0 the HUD is hidden and the digit shown; Resume reads I_timer_count
            // at or below 3 to restore the same view.
            case 3:
            	GUI_Distance.active = false;
				GUI_Speed.active = false;
				GUI_Life.active = false;
				GUI_321.active = true;
				GUI_321.guiText.text = "3";		
                break;
            case 2:
                GUI_Distance.active = false;
				GUI_Speed.active = false;
				GUI_Life.active = false;
				GUI_321.active = true;
				GUI_321.guiText.text = "2";		
                break;
            case 1:
                GUI_Distance.active = false;
				GUI_Speed.active = false;
				GUI_Life.active = false;
				GUI_321.active = true;
				GUI_321.guiText.text = "1";		
                break;
            case 0:
                GUI_Distance.active = false;
				GUI_Speed.active = false;
				GUI_Life.active = false;
				GUI_321.active = true;
				GUI_321.guiText.text = "0";		
                break;
            case -1:
				// The tick after 0 ends the game: the count is reset to 0, the distance is saved
				// as "MG_Score" and the game-over scene is loaded.
				I_timer_count = 0;
				
				PlayerPrefs.SetInt("MG_Score",(int)(F_distanceTravelled));
				Application.LoadLevel("Game_Over_Menu");

				break;
            
            
            // Any other value shows the HUD, so a checkpoint that lifts the count from 2 to 17
            // brings the HUD back on the next tick, at 16.
            default:  // update the GUI normaly (not flashing)
            	GUI_Distance.active = true;
				GUI_Speed.active = true;
				GUI_Life.active = true;
				GUI_321.active = false;
            	GUI_Life.guiText.text = "Life : " + I_timer_count + " Sec";						
                break;
            }
	
	}
	
	/// <summary>
	/// Starts the timer at the carried-over life plus 25 and resumes the distance total. For
	/// example, leaving Section 1 with 12 seconds starts Section 2 at 37, and the first tick shows
	/// 36.
	/// </summary>
	public virtual void  Section_2_Start (){
		
			I_timer_count = PlayerPrefs.GetInt("Extra_Section_Life") + 25;
			// Read back as an int, matching how the continue tap stored it.
			F_distanceTravelled = PlayerPrefs.GetInt("Extra_Section_Distance");
		
		B_Section_2_Active = true;
		
		B_Section_3_Active = false;
	}
	
	/// <summary>
	/// Same carry-over as Section_2_Start, but it marks Section 3 as active so Update runs the
	/// Section 3 position check.
	/// </summary>
	public virtual void  Section_3_Start (){
		
			I_timer_count = PlayerPrefs.GetInt("Extra_Section_Life") + 25;
			F_distanceTravelled = PlayerPrefs.GetInt("Extra_Section_Distance");
		
		B_Section_3_Active = true;
		
		B_Section_2_Active = false;
	}
	
	public void  Main (){}
}
