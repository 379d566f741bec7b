/*
 * Checks the settings sliders. A press on a slider track moves its knob to the pressed x, clamped
 * at -29 and 26 where tested, and saves the knob position and a sensitivity: Acc_Sen_X for
 * steering and Acc_Sen_Y for speed. Reset puts both knobs at fixed places and greys its button,
 * which is still grey when the menu is reopened.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : Play
{
    /// <summary>
    /// Knob x positions after Reset, which go with the sensitivities 5 and 25.
    /// </summary>
    const float Reset1 = 7.836579f, Reset2 = -13.98639f;

    static float Knob(int number) => Find("Slide_" + number + "_Slider").transform.position.x;

    /// <summary>
    /// Black once a knob has moved, grey after Reset.
    /// </summary>
    static Color ResetColour => Find("Reset_Button").renderer.material.color;

    [Fact]
    public void Slider1FollowsThePressAndSavesSteering()
    {
        // Slider 1 at -5 saves 6.4, and at its ends, -29 and 26, it saves 9.1 and 3, so a knob
        // further left gives a higher Acc_Sen_X.
        Run("click Settings_Button_Collider", "click Slide_1_Background -5");
        Assert.Equal(-5, Knob(1));
        Assert.Equal(6.4f, PlayerPrefs.GetFloat("Acc_Sen_X"));
        Assert.Equal(-5, PlayerPrefs.GetFloat("Slider_1"));
        Assert.Equal(Color.black, ResetColour);
    }

    [Fact]
    public void Slider2FollowsThePressAndSavesSpeed()
    {
        // Slider 2 at 0 saves 39 and at -29 saves 10, so a knob further right gives a higher
        // Acc_Sen_Y.
        Run("click Settings_Button_Collider", "click Slide_2_Background 0");
        Assert.Equal(0, Knob(2));
        Assert.Equal(39, PlayerPrefs.GetFloat("Acc_Sen_Y"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Slider_2"));
    }

    [Fact]
    public void PressesPastTheTrackAreClampedToItsEnds()
    {
        // 30 lies past the right end and clamps to 26; -35 lies past the left end and clamps to
        // -29.
        Run("click Settings_Button_Collider", "click Slide_1_Back 30", "click Slide_2_Back -35");
        Assert.Equal(26, Knob(1));
        Assert.Equal(3, PlayerPrefs.GetFloat("Acc_Sen_X"));
        Assert.Equal(-29, Knob(2));
        Assert.Equal(10, PlayerPrefs.GetFloat("Acc_Sen_Y"));
        Run("click Settings_Button_Collider", "click Slide_1_Back -35");
        Assert.Equal(-29, Knob(1));
        Assert.Equal(9.1f, PlayerPrefs.GetFloat("Acc_Sen_X"));
    }

    [Fact]
    public void ResetPutsTheKnobsBackAndGreysTheButton()
    {
        Run("click Settings_Button_Collider", "click Slide_1_Background -5", "click Slide_2_Background 0", "click Reset_Collider");
        Assert.Equal(Reset1, Knob(1));
        Assert.Equal(Reset2, Knob(2));
        Assert.Equal(5, PlayerPrefs.GetFloat("Acc_Sen_X"));
        Assert.Equal(25, PlayerPrefs.GetFloat("Acc_Sen_Y"));
        Assert.Equal(Color.grey, ResetColour);
        Run("click Settings_Button_Collider");
        Assert.Equal(Color.grey, ResetColour);
    }

    [Fact]
    public void ReopenedKnobsComeBackWhereSaved()
    {
        // The second Run only opens the menu, so the knobs come back from Slider_1 and Slider_2 in
        // PlayerPrefs, and the button is black again.
        Run("click Settings_Button_Collider", "click Slide_1_Background 0", "click Slide_2_Background -5");
        Run("click Settings_Button_Collider");
        Assert.Equal(0, Knob(1));
        Assert.Equal(-5, Knob(2));
        Assert.Equal(Color.black, ResetColour);
    }
}
