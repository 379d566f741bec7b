/*
 * Turns main menu clicks into actions: on each new left-click, a ray from the main camera through
 * the pointer finds a collider, and that collider's name decides whether to load a scene or flip
 * the volume icons. The volume state in I_toggle is stored in PlayerPrefs so that Start can show
 * the matching icon later.
 */
using UnityEngine;
public class Call_On_Load : MonoBehaviour {
	Ray R_ray;
	RaycastHit RH_rayCastHit;
	public GameObject GO_play_button;
	public GameObject GO_high_scores_button;
	public GameObject GO_Volume_High;
	public GameObject GO_Volume_Mute;
	public int I_toggle;
	public GameObject GO_Loading;
	public GameObject GO_Loading2;
	public void Update (){
		if(Input.GetMouseButtonDown(0)){
			R_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(R_ray, out RH_rayCastHit)){
				if(RH_rayCastHit.transform.name == "Play_Button"){
					GO_play_button.active = false;
					GO_Loading.active = true;
					Application.LoadLevel("Section_1_Main_Game");
				}
				if(RH_rayCastHit.transform.name == "High_Score_Button"){
					GO_high_scores_button.active = false;
					GO_Loading2.active = true;
					Application.LoadLevel("High_Scores_Menu");
				}
				if(RH_rayCastHit.transform.name == "Volume_Collider"){
					// Only 0 and 1 are handled, so any other stored value makes a volume click do
					// nothing.
					if(I_toggle == 0){
						GO_Volume_High.active = false;
						GO_Volume_Mute.active =true;
						I_toggle = 1;
						PlayerPrefs.SetInt("Main_Menu_Toggle", I_toggle);
					}
					else{
						if(I_toggle == 1){
							GO_Volume_Mute.active = false;
							GO_Volume_High.active =true;
							I_toggle = 0;
							PlayerPrefs.SetInt("Main_Menu_Toggle", I_toggle);
						}
					}
				}
				if(RH_rayCastHit.transform.name == "Settings_Button_Collider"){
					Application.LoadLevel("Settings_Menu");
				}
			}
		}
	}
	public void Start (){
		Screen.sleepTimeout = 0;
		// A missing key reads as 0, so a first run shows the high-volume icon.
		I_toggle = PlayerPrefs.GetInt("Main_Menu_Toggle");
		if(I_toggle == 0){
			GO_Volume_Mute.active = false;
			GO_Volume_High.active =true;
		}
		if(I_toggle == 1){
			GO_Volume_High.active = false;
			GO_Volume_Mute.active =true;
		}
	}
}
