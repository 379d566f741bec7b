/*
 * Builds a fifteen-row high-score table when the scene starts, and returns to the main menu when
 * the player goes back. Start clears three GUIText columns. For ranks 1 to 15 it then appends a
 * rank label, a stored name and a stored distance, each ending in a newline, so the columns line
 * up row by row. Update checks every frame for a left click whose ray hits "Back_Collider", or for
 * Escape on Android, and either one loads "Main_Menu". The back button's text starts black and is
 * set to white on leaving.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class High_Score_Call_On_Load : MonoBehaviour
{
	/// <summary>
	/// Rank column; its GUIText ends up holding "#1" to "#15", one per line.
	/// </summary>
	public GameObject GUI_Rank;

	/// <summary>
	/// Name column; each line is the PlayerPrefs string stored under "HS_n_Name". A missing key
	/// reads as an empty string, which leaves a blank line but keeps the rows aligned.
	/// </summary>
	public GameObject GUI_Name;

	/// <summary>
	/// Distance column; each line is the PlayerPrefs integer under "HS_n_Dis" plus "M". A missing
	/// key reads as 0, so the line shows "0M".
	/// </summary>
	public GameObject GUI_Distance;

	/// <summary>
	/// Rebuilt from the cursor position on each click; only Update reads it.
	/// </summary>
	private Ray R_ray;

	/// <summary>
	/// Filled by Physics.Raycast; it holds meaningful data only when the cast returns true.
	/// </summary>
	private RaycastHit RH_rayCastHit;

	/// <summary>
	/// Only the material colour of this object's GUIText is changed here.
	/// </summary>
	public GameObject GO_Back_Button;

	public virtual void Start()
	{
		GO_Back_Button.guiText.material.color = Color.black;
		// The columns must start empty because every later line appends to the current text.
		// Without this, any text set in the editor would sit above row 1 and push the columns out
		// of line.
		GUI_Rank.guiText.text = string.Empty;
		GUI_Name.guiText.text = string.Empty;
		GUI_Distance.guiText.text = string.Empty;
		// RuntimeServices.op_Addition joins strings here. After the first three steps, the rank
		// column reads "#1\n", the name column reads the stored name plus "\n", and a stored
		// distance of 250 gives "250M\n".
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#1", "\n"));
		// The ToString call on the string from GetString returns the same text.
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_1_Name").ToString(), "\n"));
		// The integer is turned into text before "M" and the newline are added.
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_1_Dis").ToString(), "M"), "\n"));
		// Ranks 2 to 15 repeat the same three-step pattern with the number in the key changed.
		// Adding a rank means adding one more triple with the next "#n" label and matching keys.
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#2", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_2_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_2_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#3", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_3_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_3_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#4", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_4_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_4_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#5", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_5_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_5_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#6", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_6_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_6_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#7", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_7_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_7_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#8", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_8_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_8_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#9", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_9_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_9_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#10", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_10_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_10_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#11", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_11_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_11_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#12", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_12_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_12_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#13", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_13_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_13_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#14", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_14_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_14_Dis").ToString(), "M"), "\n"));
		GUI_Rank.guiText.text = RuntimeServices.op_Addition(GUI_Rank.guiText.text, RuntimeServices.op_Addition("#15", "\n"));
		GUI_Name.guiText.text = RuntimeServices.op_Addition(GUI_Name.guiText.text, RuntimeServices.op_Addition(PlayerPrefs.GetString("HS_15_Name").ToString(), "\n"));
		GUI_Distance.guiText.text = RuntimeServices.op_Addition(GUI_Distance.guiText.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(PlayerPrefs.GetInt("HS_15_Dis").ToString(), "M"), "\n"));
		// Runs once, after the whole table has been filled in.
		Screen.sleepTimeout = 0f;
	}

	public virtual void Update()
	{
		// True only in the frame the primary button goes down, so one click triggers at most one
		// raycast.
		if (Input.GetMouseButtonDown(0))
		{
			// The ray starts at the main camera and passes through the cursor, so the scene needs
			// a camera that Camera.main can find.
			R_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The && stops evaluation early, so the hit is read only after the cast succeeds. Only
			// the first collider along the ray counts, and its name must be exactly
			// "Back_Collider".
			if (Physics.Raycast(R_ray, out RH_rayCastHit) && RH_rayCastHit.transform.name == "Back_Collider")
			{
				// This branch loads the menu first and recolours the button second. The Escape
				// branch uses the opposite order, but both end with the button white and the menu
				// requested.
				Application.LoadLevel("Main_Menu");
				GO_Back_Button.guiText.material.color = Color.white;
			}
		}
		// GetKey stays true for every frame the key is held, so this branch can run on several
		// frames in a row. It runs only when the app is on Android.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			GO_Back_Button.guiText.material.color = Color.white;
			Application.LoadLevel("Main_Menu");
		}
	}

	/// <summary>
	/// Has no body, and nothing in this class calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
