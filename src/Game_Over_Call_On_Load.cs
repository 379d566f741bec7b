/*
 * Runs a game-over screen that shows the last run's distance, ranks it against a 15-entry high
 * score table kept in PlayerPrefs, and lets the player enter a name and submit once. Start reads
 * the score and the saved name, then calls Check_Score to decide the rank text and whether
 * submission stays enabled. Update mirrors the open keyboard's text into the name label and
 * raycasts each tap, choosing the action by the name of the collider hit. Check_Score and
 * Add_Score run the same ranking steps on the HS_1..HS_15 distance keys: Check_Score only reads
 * them, while Add_Score also shifts the HS_k_Name keys and rewrites every distance. The three
 * one-shot flags, set true at construction, are cleared by Start or by taps so that each action
 * runs at most once per instance.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Game_Over_Call_On_Load : MonoBehaviour
{
    /// <summary>
    /// Holds the name shown on screen; its text at submit time is what Add_Score stores and what is
    /// saved under the "GO_Name" key for the next Start.
    /// </summary>
    public GameObject GO_Name;

    /// <summary>
    /// Second name element that is only ever greyed out, at the same moments as GO_Name.
    /// </summary>
    public GameObject GO_Name2;

    /// <summary>
    /// Stays null until the name collider is tapped; from then on Update copies its text into
    /// GO_Name every frame.
    /// </summary>
    private iPhoneKeyboard KB_Main_kb;

    /// <summary>
    /// Prefill text for the keyboard, taken from the label just before the keyboard is opened; it
    /// is not read anywhere else.
    /// </summary>
    private string S_kb_var_Name;

    public GameObject GUI_Distance;

    public GameObject GUI_Rank;

    /// <summary>
    /// The ray and its hit are rebuilt on each tap and are only meaningful in the frame that tap
    /// happens.
    /// </summary>
    private Ray R_ray;

    private RaycastHit RH_rayCastHit;

    /// <summary>
    /// Display form of the score with an "M" suffix; I_Score keeps the raw integer used for ranking
    /// and submitting.
    /// </summary>
    private string S_Score;

    private int I_Score;

    /// <summary>
    /// While true, the name can be edited and the score submitted. Start clears it when the score
    /// does not place, and a submit clears it, so the keyboard cannot reopen afterwards.
    /// </summary>
    private bool B_submit_once;

    /// <summary>
    /// Guards against requesting the same scene again from repeated taps while the first load is
    /// under way.
    /// </summary>
    private bool B_Main_Menu_once;

    private bool B_Play_Again_once;

    public GameObject main_menu_GUI;

    public GameObject play_again_GUI;

    public GameObject submit_GUI;

    /// <summary>
    /// All three flags start true, so every button works until Start or a tap turns it off.
    /// </summary>
    public Game_Over_Call_On_Load()
    {
        S_kb_var_Name = string.Empty;
        B_submit_once = true;
        B_Main_Menu_once = true;
        B_Play_Again_once = true;
    }

    public virtual void Start()
    {
        UnityEngine.Screen.sleepTimeout = 0;
        // GetString returns an empty string when no name has been saved yet, which the next check
        // turns into the prompt text.
        GO_Name.guiText.text = UnityEngine.PlayerPrefs.GetString("GO_Name");
        if (GO_Name.guiText.text == string.Empty)
        {
            GO_Name.guiText.text = "Touch to Enter";
        }
        // A missing "MG_Score" key reads as 0, giving "0M" and a score of 0, which never places
        // against any table.
        S_Score = Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetInt("MG_Score").ToString(), "M");
        I_Score = UnityEngine.PlayerPrefs.GetInt("MG_Score");
        GUI_Distance.guiText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Distance : ", S_Score);
        // Check_Score gives a zero-based slot from 0 to 14, or 16 when the score does not enter
        // the table. Example: slot 2 shows "Rank : #3", and slot 16 takes the first branch.
        int I_slot = Check_Score(I_Score);
        if (I_slot > 15)
        {
            // Submission is turned off before any tap, so a score that does not place can never
            // reach Add_Score.
            B_submit_once = false;
            submit_GUI.guiText.material.color = UnityEngine.Color.grey;
            GO_Name.guiText.material.color = UnityEngine.Color.grey;
            GO_Name2.guiText.material.color = UnityEngine.Color.grey;
            GUI_Rank.guiText.text = "Rank : Not Top 15";
        }
        else
        {
            int I_rank = I_slot + 1;
            // The Boo addition joins the string and the int, so I_rank 1 shows as "Rank : #1".
            GUI_Rank.guiText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Rank : #", I_rank);
        }
    }

    public virtual void Update()
    {
        // GetKey is true on every frame the key is held, so the load is requested on each of those
        // frames; unlike the on-screen button, this path is not guarded by B_Main_Menu_once.
        if ((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel("Main_Menu");
        }
        // The label mirrors keyboard text of up to 15 characters. Longer input leaves the last
        // shorter text on screen, and that is what gets submitted.
        if (KB_Main_kb != null && KB_Main_kb.text.Length < 16)
        {
            GO_Name.guiText.text = KB_Main_kb.text;
        }
        // Under Unity's default settings, a touch is also reported as mouse button 0, so this
        // branch handles taps on devices.
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            R_ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
            // Only the nearest collider on the ray is hit, and actions are chosen by that object's
            // name, so the scene's collider names must match these strings exactly.
            if (UnityEngine.Physics.Raycast(R_ray, out RH_rayCastHit))
            {
                if ((RH_rayCastHit.transform.name == "Name_Collider") && B_submit_once)
                {
                    S_kb_var_Name = GO_Name.guiText.text;
                    // The keyboard opens holding the label's current text, which is the prompt
                    // text when no name has been saved yet.
                    KB_Main_kb = UnityEngine.iPhoneKeyboard.Open(S_kb_var_Name, UnityEngine.iPhoneKeyboardType.Default);
                }
                if ((RH_rayCastHit.transform.name == "Summit_Collider") && B_submit_once)
                {
                    // The name passed in is whatever the label shows. The "Touch to Enter" prompt
                    // is no name: it is submitted and saved as empty, so the prompt shows again.
                    if (GO_Name.guiText.text == "Touch to Enter")
                    {
                        GO_Name.guiText.text = string.Empty;
                    }
                    // The table is written before the name is saved; both use the same label text
                    // after the prompt check above.
                    Add_Score(I_Score, GO_Name.guiText.text);
                    // The submit label, the name and GO_Name2 all turn grey, and the flag is
                    // cleared, so a second tap on either collider does nothing.
                    submit_GUI.guiText.text = "submitted";
                    submit_GUI.guiText.material.color = UnityEngine.Color.grey;
                    GO_Name.guiText.material.color = UnityEngine.Color.grey;
                    GO_Name2.guiText.material.color = UnityEngine.Color.grey;
                    B_submit_once = false;
                    // Saving the name here lets the next game-over screen's Start show it again.
                    UnityEngine.PlayerPrefs.SetString("GO_Name", GO_Name.guiText.text);
                }
                if ((RH_rayCastHit.transform.name == "Main_Menu_Collider") && B_Main_Menu_once)
                {
                    // The label changes and the flag is cleared before LoadLevel, so further taps
                    // on this button are ignored while the scene loads.
                    main_menu_GUI.guiText.text = "Loading..";
                    main_menu_GUI.guiText.material.color = UnityEngine.Color.grey;
                    B_Main_Menu_once = false;
                    UnityEngine.Application.LoadLevel("Main_Menu");
                }
                if ((RH_rayCastHit.transform.name == "Play_Again_Collider") && B_Play_Again_once)
                {
                    play_again_GUI.guiText.text = "Loading..";
                    play_again_GUI.guiText.material.color = UnityEngine.Color.grey;
                    B_Play_Again_once = false;
                    // Play Again loads the main game scene by name, and uses its own guard flag,
                    // separate from Main Menu's.
                    UnityEngine.Application.LoadLevel("Section_1_Main_Game");
                }
            }
        }
    }

    /// <summary>
    /// Works out where Dis would land in the table without writing anything. It returns the
    /// zero-based index of Dis in the new descending list, or 16 when Dis is not strictly greater
    /// than the current 15th distance. Start uses it to show the rank, and its steps match
    /// Add_Score's so that the rank shown equals the place the name is later written.
    /// </summary>
    public virtual int Check_Score(int Dis)
    {
        int I_slot = 16;
        // Reads the 15 stored distances in key order HS_1..HS_15; a missing key reads as 0, so a
        // fresh table is 15 zeros.
        UnityScript.Lang.Array array = (UnityScript.Lang.Array) new int[] { UnityEngine.PlayerPrefs.GetInt("HS_1_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_2_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_3_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_4_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_5_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_6_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_7_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_8_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_9_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_10_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_11_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_12_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_13_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_14_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_15_Dis") };
        // The entry is taken before any sorting, so HS_15_Dis counts as the lowest only because
        // Add_Score always stores the table in descending order. The check below is strict: a
        // score equal to the 15th entry does not enter.
        int I_lowest = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[14]);
        if (Dis > I_lowest)
        {
            // Push makes 16 entries; Sort then Reverse puts them in descending order, and
            // RemoveAt(15) drops the smallest. Example: with table 900, 500, 300 and twelve zeros,
            // Dis 400 gives 900, 500, 400, 300 followed by eleven zeros.
            array.Push(Dis);
            array.Sort();
            array.Reverse();
            array.RemoveAt(15);
        }
        else
        {
            // This branch only sorts. A score that did not enter is not searched for below, even
            // if it equals an existing entry, so it keeps 16.
            array.Sort();
            array.Reverse();
        }
        // The loop does not stop at the first match, so the last equal entry wins. Example: table
        // 900, 500, 500 and Dis 500 gives index 2, not 1. With an empty table of zeros and Dis 0,
        // it gives 16.
        for (int i = 0; i < 15; i++)
        {
            // The entry test is repeated in the loop, so a score that did not enter never finds a
            // slot. EqualityOperator compares the boxed element with Dis by value. In the 400
            // example, the match is at index 2, so the return value is 2 and the screen shows rank
            // #3.
            if ((Dis > I_lowest) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Dis, array[i]))
            {
                I_slot = i;
            }
        }
        return I_slot;
    }

    /// <summary>
    /// Inserts Dis and S_Name into the table. It first repeats Check_Score's steps to find the
    /// slot, then shifts the names to match, and finally writes all 15 distances from the sorted
    /// array. The name at HS_k_Name belongs with HS_k_Dis, so the name shift and the distance order
    /// must agree.
    /// </summary>
    public virtual void Add_Score(int Dis, string S_Name)
    {
        // These ranking steps copy Check_Score's. If either copy changes on its own, the rank
        // shown at Start and the place where the name is stored can differ.
        int I_slot = 16;
        UnityScript.Lang.Array array = (UnityScript.Lang.Array) new int[] { UnityEngine.PlayerPrefs.GetInt("HS_1_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_2_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_3_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_4_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_5_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_6_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_7_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_8_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_9_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_10_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_11_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_12_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_13_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_14_Dis"), UnityEngine.PlayerPrefs.GetInt("HS_15_Dis") };
        int I_lowest = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[14]);
        if (Dis > I_lowest)
        {
            array.Push(Dis);
            array.Sort();
            array.Reverse();
            array.RemoveAt(15);
        }
        else
        {
            array.Sort();
            array.Reverse();
        }
        for (int i = 0; i < 15; i++)
        {
            // With ties, the last matching index wins. Example: table 900, 500, 300 and Dis 500
            // sort to 900, 500, 500, 300, giving slot 2. The new name goes to HS_3_Name, below the
            // older 500, and the old HS_3 name moves to HS_4.
            if ((Dis > I_lowest) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Dis, array[i]))
            {
                I_slot = i;
            }
        }
        // I_slot is zero-based while the keys are one-based. Slot k writes the new name to
        // HS_{k+1}_Name.
        // Each branch moves names down one place, starting from the bottom. Each key is read
        // before it is overwritten. HS_15_Name is dropped, matching the distance removed by
        // RemoveAt(15).
        if (I_slot == 0)
        {
            // For slot 0, every stored name moves down one place and the new name becomes
            // HS_1_Name.
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", UnityEngine.PlayerPrefs.GetString("HS_7_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_7_Name", UnityEngine.PlayerPrefs.GetString("HS_6_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_6_Name", UnityEngine.PlayerPrefs.GetString("HS_5_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_5_Name", UnityEngine.PlayerPrefs.GetString("HS_4_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_4_Name", UnityEngine.PlayerPrefs.GetString("HS_3_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_3_Name", UnityEngine.PlayerPrefs.GetString("HS_2_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_2_Name", UnityEngine.PlayerPrefs.GetString("HS_1_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_1_Name", S_Name);
        }
        else if (I_slot == 1)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", UnityEngine.PlayerPrefs.GetString("HS_7_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_7_Name", UnityEngine.PlayerPrefs.GetString("HS_6_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_6_Name", UnityEngine.PlayerPrefs.GetString("HS_5_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_5_Name", UnityEngine.PlayerPrefs.GetString("HS_4_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_4_Name", UnityEngine.PlayerPrefs.GetString("HS_3_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_3_Name", UnityEngine.PlayerPrefs.GetString("HS_2_Name").ToString());
            // For slot 1, HS_1_Name stays as it is; only the names at HS_2 and below shift.
            UnityEngine.PlayerPrefs.SetString("HS_2_Name", S_Name);
        }
        else if (I_slot == 2)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", UnityEngine.PlayerPrefs.GetString("HS_7_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_7_Name", UnityEngine.PlayerPrefs.GetString("HS_6_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_6_Name", UnityEngine.PlayerPrefs.GetString("HS_5_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_5_Name", UnityEngine.PlayerPrefs.GetString("HS_4_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_4_Name", UnityEngine.PlayerPrefs.GetString("HS_3_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_3_Name", S_Name);
        }
        else if (I_slot == 3)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", UnityEngine.PlayerPrefs.GetString("HS_7_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_7_Name", UnityEngine.PlayerPrefs.GetString("HS_6_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_6_Name", UnityEngine.PlayerPrefs.GetString("HS_5_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_5_Name", UnityEngine.PlayerPrefs.GetString("HS_4_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_4_Name", S_Name);
        }
        else if (I_slot == 4)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", UnityEngine.PlayerPrefs.GetString("HS_7_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_7_Name", UnityEngine.PlayerPrefs.GetString("HS_6_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_6_Name", UnityEngine.PlayerPrefs.GetString("HS_5_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_5_Name", S_Name);
        }
        else if (I_slot == 5)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", UnityEngine.PlayerPrefs.GetString("HS_7_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_7_Name", UnityEngine.PlayerPrefs.GetString("HS_6_Name").ToString());
            // Each branch has the same shape: copy names downward from HS_15 to just below the
            // target key, then write S_Name into HS_{slot+1}_Name.
            UnityEngine.PlayerPrefs.SetString("HS_6_Name", S_Name);
        }
        else if (I_slot == 6)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", UnityEngine.PlayerPrefs.GetString("HS_7_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_7_Name", S_Name);
        }
        else if (I_slot == 7)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", UnityEngine.PlayerPrefs.GetString("HS_8_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_8_Name", S_Name);
        }
        else if (I_slot == 8)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", UnityEngine.PlayerPrefs.GetString("HS_9_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_9_Name", S_Name);
        }
        else if (I_slot == 9)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", UnityEngine.PlayerPrefs.GetString("HS_10_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_10_Name", S_Name);
        }
        else if (I_slot == 10)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", UnityEngine.PlayerPrefs.GetString("HS_11_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_11_Name", S_Name);
        }
        else if (I_slot == 11)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", UnityEngine.PlayerPrefs.GetString("HS_12_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_12_Name", S_Name);
        }
        else if (I_slot == 12)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", UnityEngine.PlayerPrefs.GetString("HS_13_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_13_Name", S_Name);
        }
        else if (I_slot == 13)
        {
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", UnityEngine.PlayerPrefs.GetString("HS_14_Name").ToString());
            UnityEngine.PlayerPrefs.SetString("HS_14_Name", S_Name);
        }
        else if (I_slot == 14)
        {
            // For slot 14, only the last name is replaced, and the old 15th name is dropped
            // without shifting anything. For slot 16, no branch matches and no name changes.
            UnityEngine.PlayerPrefs.SetString("HS_15_Name", S_Name);
        }
        // These writes run on every call. For slot 16, the array holds the old 15 values sorted
        // descending, so a table that was already in order is written back unchanged. UnboxInt32
        // turns each boxed element back into the int that SetInt needs.
        UnityEngine.PlayerPrefs.SetInt("HS_1_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[0]));
        UnityEngine.PlayerPrefs.SetInt("HS_2_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[1]));
        UnityEngine.PlayerPrefs.SetInt("HS_3_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[2]));
        UnityEngine.PlayerPrefs.SetInt("HS_4_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[3]));
        UnityEngine.PlayerPrefs.SetInt("HS_5_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[4]));
        UnityEngine.PlayerPrefs.SetInt("HS_6_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[5]));
        UnityEngine.PlayerPrefs.SetInt("HS_7_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[6]));
        UnityEngine.PlayerPrefs.SetInt("HS_8_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[7]));
        UnityEngine.PlayerPrefs.SetInt("HS_9_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[8]));
        UnityEngine.PlayerPrefs.SetInt("HS_10_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[9]));
        UnityEngine.PlayerPrefs.SetInt("HS_11_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[10]));
        UnityEngine.PlayerPrefs.SetInt("HS_12_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[11]));
        UnityEngine.PlayerPrefs.SetInt("HS_13_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[12]));
        UnityEngine.PlayerPrefs.SetInt("HS_14_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[13]));
        UnityEngine.PlayerPrefs.SetInt("HS_15_Dis", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(array[14]));
    }
}
