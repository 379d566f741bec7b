/*
 * Drives whole games through the example host and checks the game-over menu: the score and rank
 * shown after a run, typing and submitting a name, its buttons and the back key, and the
 * high-score table kept in PlayerPrefs under HS_n_Dis and HS_n_Name. The last two tests call
 * Check_Score and Add_Score directly, after Table has filled the prefs. Prefs written by one Run
 * stay for the next Run within a test, which the submit test relies on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameOverTests : Play
{
    /// <summary>A game at full speed for the given seconds, then standing still until life runs
    /// out; then the commands given.</summary>
    static string[] Ended(float seconds, params string[] then) =>
        Game(new[] { "tilt -0.5 0", "wait " + seconds, "tilt -0.95 0", "wait 11" }.Concat(then).ToArray());

    /// <summary>
    /// The MG_Score pref as an int; 0 if it was never set.
    /// </summary>
    static int Score => PlayerPrefs.GetInt("MG_Score");

    /// <summary>
    /// Writes entries 1..n, named N1..Nn, in the order given, sorted or not; slots past n keep what
    /// they held.
    /// </summary>
    static void Table(params int[] distances)
    {
        for (int i = 0; i < distances.Length; i++)
        {
            PlayerPrefs.SetInt("HS_" + (i + 1) + "_Dis", distances[i]);
            PlayerPrefs.SetString("HS_" + (i + 1) + "_Name", "N" + (i + 1));
        }
    }

    /// <summary>
    /// No frame runs after this, so the script's Start never runs and its GUI fields stay unset;
    /// only its score methods are used.
    /// </summary>
    static Game_Over_Call_On_Load Script() => new GameObject("Game_Over_Menu").AddComponent<Game_Over_Call_On_Load>();

    [Fact]
    public void EndedGameShowsItsDistanceAndRank()
    {
        // Life starts at 10 seconds, so the wait 11 in Ended outlasts it and the run ends on the
        // game-over menu.
        Assert.EndsWith("level Game_Over_Menu\n", Run(Ended(1)));
        Assert.InRange(Score, 5, 15);
        Assert.Equal("Distance : " + Score + "M", Text("Distance"));
        Assert.Equal("Rank : #1", Text("Rank"));
        Assert.Equal("Touch to Enter", Text("Name"));
    }

    [Fact]
    public void UnrankedScoreGreysAndDisablesNameAndSubmit()
    {
        // Fifteen entries from 1000 down to 986, so a score of at most 15 ranks below the 15th;
        // the name click then opens no keyboard and Submit changes nothing.
        Table(Enumerable.Range(0, 15).Select(i => 1000 - i).ToArray());
        var output = Run(Ended(1, "click Name_Collider", "type Bob", "click Summit_Collider"));
        Assert.Equal("Rank : Not Top 15", Text("Rank"));
        Assert.Contains("no keyboard is open", output);
        Assert.Equal("Submit", Text("Submit"));
        Assert.All(new[] { "Submit", "Name", "Name_Caption" }, name => Assert.Equal(Color.grey, Find(name).guiText.material.color));
        Assert.Equal("N15", PlayerPrefs.GetString("HS_15_Name"));
    }

    [Fact]
    public void TypedNameShowsUpTo15Characters()
    {
        Run(Ended(1, "click Name_Collider", "type Alice"));
        Assert.Equal("Alice", Text("Name"));
        // Sixteen characters leave the name at the first fifteen.
        Run(Ended(1, "click Name_Collider", "type ABCDEFGHIJKLMNO", "type ABCDEFGHIJKLMNOP"));
        Assert.Equal("ABCDEFGHIJKLMNO", Text("Name"));
    }

    [Fact]
    public void SubmitEntersTheTableAtItsRankOnceAVisit()
    {
        // 1.5 s at speed outscores the later 0.5 s games, so Alice stays first and each later
        // score ranks second. The second Submit click writes nothing, which is why HS_2_Dis stays
        // 0.
        Run(Ended(1.5f, "click Name_Collider", "type Alice", "click Summit_Collider", "click Summit_Collider"));
        int first = Score;
        Assert.Equal("submitted", Text("Submit"));
        Assert.Equal(Color.grey, Find("Name").guiText.material.color);
        Assert.Equal(("Alice", first), (PlayerPrefs.GetString("HS_1_Name"), PlayerPrefs.GetInt("HS_1_Dis")));
        Assert.Equal(0, PlayerPrefs.GetInt("HS_2_Dis"));
        Assert.Equal("Alice", PlayerPrefs.GetString("GO_Name"));

        // The saved GO_Name fills the name field on the next visit.
        Run(Ended(0.5f, "show"));
        Assert.Equal("Alice", Text("Name"));
        Assert.Equal("Rank : #2", Text("Rank"));
        Run(Ended(0.5f, "click Name_Collider", "type Bob", "click Summit_Collider", "click Main_Menu_Collider", "click High_Score_Button"));
        // Bob went in at rank 2; the third slot is still empty, listed with a blank name and 0M.
        Assert.StartsWith("Alice\nBob\n\n", Text("Name_Column"));
        Assert.StartsWith(first + "M\n" + Score + "M\n0M\n", Text("Distance_Column"));
    }

    [Theory]
    [InlineData("click Main_Menu_Collider", "Main_Menu")]
    [InlineData("click Play_Again_Collider", "Section_1_Main_Game")]
    [InlineData("back", "Main_Menu")]
    public void ButtonsAndBackKeyLoadTheirLevels(string command, string level)
    {
        Assert.EndsWith("level Game_Over_Menu\nlevel " + level + "\n", Run(Ended(1, command)));
    }

    [Fact]
    public void CheckScoreGivesTheSlotOr16ForATieWithThe15th()
    {
        // Distances run 1500, 1400, … down to 100. Check_Score(1450) gives 1, the slot after the
        // 1500; 2000 gives 0; 100, a tie with the 15th, and 99 below it both give 16.
        Table(Enumerable.Range(0, 15).Select(i => 1500 - 100 * i).ToArray());
        var script = Script();
        Assert.Equal(1, script.Check_Score(1450));
        Assert.Equal(0, script.Check_Score(2000));
        Assert.Equal(16, script.Check_Score(100));
        Assert.Equal(16, script.Check_Score(99));
    }

    [Fact]
    public void AddScoreShiftsNamesDownDropsThe15thAndWritesDistancesSorted()
    {
        Table(Enumerable.Range(0, 15).Select(i => 1500 - 100 * i).ToArray());
        // 1450 enters at HS_2, pushing N2 down to HS_3 and the old 15th, 100, off the end.
        Script().Add_Score(1450, "New");
        Assert.Equal(new[] { "N1", "New", "N2" }, new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetString("HS_" + i + "_Name")));
        // The table now ends at 200, held by N14; a tie with the 15th leaves that entry in place.
        Script().Add_Score(200, "Tie");
        Assert.Equal("N14", PlayerPrefs.GetString("HS_15_Name"));
        Assert.Equal(new[] { 1500, 1450, 1400, 200 }, new[] { 1, 2, 3, 15 }.Select(i => PlayerPrefs.GetInt("HS_" + i + "_Dis")));

        // An unsorted table: 100, then 300, then thirteen zeros. Adding 200 writes every distance
        // back in descending order.
        Table(new[] { 100, 300 }.Concat(new int[13]).ToArray());
        Script().Add_Score(200, "X");
        Assert.Equal(new[] { 300, 200, 100, 0 }, new[] { 1, 2, 3, 4 }.Select(i => PlayerPrefs.GetInt("HS_" + i + "_Dis")));
    }
}
