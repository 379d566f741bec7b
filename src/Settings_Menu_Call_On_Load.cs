/*
 * Runs a settings screen with two drag sliders that set X and Y sensitivity values. Start restores
 * each knob's saved x. While the left button is held, Update raycasts from the main camera and,
 * going by the name of the collider hit, moves and clamps a knob, converts its x to a sensitivity,
 * and saves both numbers. The back button and Android Escape return to the main menu.
 */
using UnityEngine;
public class Settings_Menu_Call_On_Load : MonoBehaviour {
	public GameObject GO_Slide_1_Slider;
	public GameObject GO_Slide_2_Slider;
	public GameObject GO_Slider_1_info;
	public GameObject GO_Slider_2_info;
	public float F_Slider_1_Num;
	public float F_Slider_2_Num;
	public GameObject GUI_Back_Button;
	public GameObject GUI_Reset_Button;
	Ray R_ray;
	RaycastHit RH_rayCastHit;
	public void Start (){
		Screen.sleepTimeout = 0;
		Vector3 V_position;
		// A slider that was never saved stays at its scene position; a saved x, 0 or left of it
		// included, is put back.
		if(PlayerPrefs.HasKey("Slider_1")){
			V_position = GO_Slide_1_Slider.transform.position;
			V_position.x = PlayerPrefs.GetFloat("Slider_1");
			GO_Slide_1_Slider.transform.position = V_position;
		}
		if(PlayerPrefs.HasKey("Slider_2")){
			V_position = GO_Slide_2_Slider.transform.position;
			V_position.x = PlayerPrefs.GetFloat("Slider_2");
			GO_Slide_2_Slider.transform.position = V_position;
		}
		GUI_Back_Button.guiText.material.color = Color.black;
		// Exact equality with the x values that Reset_Collider writes greys the reset button; any
		// other position leaves it black.
		if(GO_Slide_1_Slider.transform.position.x == 7.836579f){
			if(GO_Slide_2_Slider.transform.position.x == -13.98639f){
				GUI_Reset_Button.renderer.material.color = Color.grey;
				return;
			}
		}
		GUI_Reset_Button.renderer.material.color = Color.black;
	}
	public void Update (){
		// GetMouseButton stays true every frame the button is held, so moving the pointer drags
		// the knob continuously.
		if(Input.GetMouseButton(0)){
			R_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(R_ray, out RH_rayCastHit)){
				Vector3 V_position;
				// Hits on the knob or on either part of its track all count, so clicking the track
				// makes the knob jump there.
				if(RH_rayCastHit.transform.name == "Slide_1_Slider" || RH_rayCastHit.transform.name == "Slide_1_Background" || RH_rayCastHit.transform.name == "Slide_1_Back"){
					GUI_Reset_Button.renderer.material.color = Color.black;
					V_position = GO_Slide_1_Slider.transform.position;
					V_position.x = RH_rayCastHit.point.x;
					GO_Slide_1_Slider.transform.position = V_position;
					// The knob is clamped to -29..26 after the move, so the saved x always stays
					// inside that range.
					if(GO_Slide_1_Slider.transform.position.x > 26){
						V_position = GO_Slide_1_Slider.transform.position;
						V_position.x = 26;
						GO_Slide_1_Slider.transform.position = V_position;
					}
					if(GO_Slide_1_Slider.transform.position.x < -29){
						V_position = GO_Slide_1_Slider.transform.position;
						V_position.x = -29;
						GO_Slide_1_Slider.transform.position = V_position;
					}
					// This maps x to a value rounded to one decimal place: x = 26 gives |0 - 3| =
					// 3.0, x = -29 gives |-6.11 - 3| = 9.1, and the reset x 7.836579 gives 5.0,
					// which matches what Reset_Collider stores.
					F_Slider_1_Num = Mathf.Round(Mathf.Abs(((GO_Slide_1_Slider.transform.position.x - 26) / 9) - 3) * 10) / 10;
					PlayerPrefs.SetFloat("Acc_Sen_X", F_Slider_1_Num);
					PlayerPrefs.SetFloat("Slider_1", GO_Slide_1_Slider.transform.position.x);
				}
				if(RH_rayCastHit.transform.name == "Slide_2_Slider" || RH_rayCastHit.transform.name == "Slide_2_Background" || RH_rayCastHit.transform.name == "Slide_2_Back"){
					GUI_Reset_Button.renderer.material.color = Color.black;
					V_position = GO_Slide_2_Slider.transform.position;
					V_position.x = RH_rayCastHit.point.x;
					GO_Slide_2_Slider.transform.position = V_position;
					if(GO_Slide_2_Slider.transform.position.x > 26){
						V_position = GO_Slide_2_Slider.transform.position;
						V_position.x = 26;
						GO_Slide_2_Slider.transform.position = V_position;
					}
					if(GO_Slide_2_Slider.transform.position.x < -29){
						V_position = GO_Slide_2_Slider.transform.position;
						V_position.x = -29;
						GO_Slide_2_Slider.transform.position = V_position;
					}
					// This is |x + 39| rounded to one decimal place: x = -29 gives 10, x = 26
					// gives 65, and the reset x -13.98639 gives 25.0.
					F_Slider_2_Num = Mathf.Round(Mathf.Abs(GO_Slide_2_Slider.transform.position.x + 80 - 41) * 10) / 10;
					PlayerPrefs.SetFloat("Acc_Sen_Y", F_Slider_2_Num);
					PlayerPrefs.SetFloat("Slider_2", GO_Slide_2_Slider.transform.position.x);
				}
				if(RH_rayCastHit.transform.name == "Back_Collider"){
					GUI_Back_Button.guiText.material.color = Color.white;
					Application.LoadLevel("Main_Menu");
				}
				// Writing all four values here lets Start's equality check grey the reset button
				// on the next visit.
				if(RH_rayCastHit.transform.name == "Reset_Collider"){
					V_position = GO_Slide_1_Slider.transform.position;
					V_position.x = 7.836579f;
					GO_Slide_1_Slider.transform.position = V_position;
					V_position = GO_Slide_2_Slider.transform.position;
					V_position.x = -13.98639f;
					GO_Slide_2_Slider.transform.position = V_position;
					PlayerPrefs.SetFloat("Acc_Sen_X", 5f);
					PlayerPrefs.SetFloat("Acc_Sen_Y", 25f);
					PlayerPrefs.SetFloat("Slider_1", 7.836579f);
					PlayerPrefs.SetFloat("Slider_2", -13.98639f);
					GUI_Reset_Button.renderer.material.color = Color.grey;
				}
			}
		}
		// Escape is checked on Android whether or not the mouse is pressed.
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKey(KeyCode.Escape)){
				GUI_Back_Button.guiText.material.color = Color.white;
				Application.LoadLevel("Main_Menu");
			}
		}
	}
}
