/*
 * Checks the first seconds of a launch through the shared host: which PlayerPrefs values the first
 * frame writes or overwrites, the camera size worked out from the screen ratio, and when PreIntro
 * hands over to Intro or Main. Each test seeds prefs before Start so that the first frame sees
 * them.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 and 2: launch, intro and first help; SetPlayerPrefs, ScreenScaler and PreIntro's rules.</summary>
public class LaunchTests : GameTest
{
    [Fact]
    public void Launch_sets_missing_defaults_keeps_saved_ones_and_goes_to_Intro_on_a_first_play()
    {
        // The saved music value survives the launch, but replay and removeAds are overwritten to
        // false and true, so only some saved keys are kept.
        PlayerPrefs.SetString("music", "B");
        PlayerPrefs.SetString("replay", "true");
        PlayerPrefs.SetString("removeAds", "false");
        Start();
        Run("wait 1");
        Assert.Equal("B", PlayerPrefs.GetString("music"));
        Assert.Equal("false", PlayerPrefs.GetString("replay"));
        Assert.Equal("true", PlayerPrefs.GetString("removeAds"));
        Assert.Equal("enabled", PlayerPrefs.GetString("musicOption"));
        Assert.Equal("classic", PlayerPrefs.GetString("theme"));
        Assert.Equal(60, Application.targetFrameRate);
        // At 1080 by 1920 the ratio is 1.778, so the size is 4.3859 × 1.778 − 1 ≈ 6.797, checked
        // to three places.
        Assert.Equal(4.3859f * (1920f / 1080f) - 1, PlayerPrefs.GetFloat("cameraSize"), 3);
        Assert.Equal(PlayerPrefs.GetFloat("cameraSize"), Find<Camera>("Main Camera").orthographicSize);
        // One frame plus 359 more makes the 360 frames after which PreIntro loads the next level.
        Assert.Contains("load level Intro", Run("wait 359"));
        Assert.Equal("Intro", Engine.level);
    }

    [Fact]
    public void Screen_ratio_below_1_7_is_raised_to_1_7()
    {
        Screen.width = 1080;
        Screen.height = 1080;
        Start();
        Run("wait 1");
        // A square 1080 screen has ratio 1, which is below the floor, so 1.7 is used: 4.3859 × 1.7
        // − 1 ≈ 6.456.
        Assert.Equal(4.3859f * 1.7f - 1, PlayerPrefs.GetFloat("cameraSize"), 4);
    }

    [Fact]
    public void A_press_skips_PreIntro_only_after_one_second_and_a_later_launch_goes_to_Main()
    {
        PlayerPrefs.SetString("firstPlay", "false");
        Start();
        // Thirty held frames are too early to skip. The press after 60 frames loads Main rather
        // than Intro because firstPlay is already false.
        Run("hold 30");
        Assert.Equal("PreIntro", Engine.level);
        Assert.Contains("load level Main", Run("wait 30", "hold 1"));
        Assert.Equal("Main", Engine.level);
    }

    [Fact]
    public void Intro_marks_the_first_play_then_first_help_fades_in_and_Back_loads_Main()
    {
        Start("Intro");
        Run("wait 1");
        Assert.Equal("false", PlayerPrefs.GetString("firstPlay"));
        Assert.Contains("load level HelpFirstPlay", Run("wait 360"));
        Run("wait 60");
        Assert.True(TextAlpha("help text") >= 1);
        Run("tap BackButton", "wait 20");
        Assert.True(TextAlpha("help text") < 0.7f);
        Assert.Contains("load level Main", Run("wait 40"));
    }
}
