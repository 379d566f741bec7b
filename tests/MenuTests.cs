/*
 * Checks the main menu: which level each button or the back command loads, the saved volume toggle
 * and its effect on the game's music, and the high score columns built from PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void HostStartsAtMainMenuAndPlayButtonLoadsSection1()
    {
        // Each Run starts at Main_Menu, so that level's line comes first.
        Assert.StartsWith("level Main_Menu\nlevel Section_1_Main_Game\n", Run("click Play_Button"));
    }

    /// <summary>
    /// Run joins commands on newlines, so a newline inside a row splits it into two commands. The
    /// back command does the same as Back_Collider.
    /// </summary>
    [Theory]
    [InlineData("click High_Score_Button", "High_Scores_Menu")]
    [InlineData("click Settings_Button_Collider", "Settings_Menu")]
    [InlineData("click High_Score_Button\nclick Back_Collider", "Main_Menu")]
    [InlineData("click High_Score_Button\nback", "Main_Menu")]
    [InlineData("click Settings_Button_Collider\nclick Back_Collider", "Main_Menu")]
    [InlineData("click Settings_Button_Collider\nback", "Main_Menu")]
    public void MenuButtonsAndBackKeyLoadTheirLevels(string commands, string level)
    {
        Assert.EndsWith("level " + level + "\n", Run(commands));
    }

    [Fact]
    public void VolumeToggleIsSavedRestoredAndFollowedByTheMusic()
    {
        Run("click Volume_Collider");
        Assert.Equal(1, PlayerPrefs.GetInt("Main_Menu_Toggle"));
        // An empty Run restarts the host, so the icons show the state read back from PlayerPrefs.
        Run();
        Assert.True(Find("Volume_Mute").active);
        Assert.False(Find("Volume_High").active);

        // Once muted in the menu, the game's music stays off when play starts.
        Run("click Play_Button", "click Backdrop");
        Assert.False(Find("Main_Light").audio.isPlaying);

        Run("click Volume_Collider");
        Assert.Equal(0, PlayerPrefs.GetInt("Main_Menu_Toggle"));
        Assert.True(Find("Volume_High").active);
        Assert.False(Find("Volume_Mute").active);
    }

    [Fact]
    public void HighScoresShowTheStoredRowsAndBlankSlots()
    {
        // Only the first slot is stored. The other fourteen show empty names and 0M, and all
        // fifteen rows end in a newline, so Name_Column is Alice followed by fifteen newlines.
        PlayerPrefs.SetString("HS_1_Name", "Alice");
        PlayerPrefs.SetInt("HS_1_Dis", 137);
        Run("click High_Score_Button");
        Assert.StartsWith("#1\n#2\n", Text("Rank_Column"));
        Assert.EndsWith("#15\n", Text("Rank_Column"));
        Assert.Equal("Alice" + new string('\n', 15), Text("Name_Column"));
        Assert.Equal("137M\n" + string.Concat(System.Linq.Enumerable.Repeat("0M\n", 14)), Text("Distance_Column"));
    }
}
