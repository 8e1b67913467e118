using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
    [Fact]
    public void Launch_sets_missing_defaults_keeps_saved_ones_and_goes_to_Intro_on_a_first_play()
    {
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
        Assert.Equal(4.3859f * (1920f / 1080f) - 1, PlayerPrefs.GetFloat("cameraSize"), 3);
        Assert.Equal(PlayerPrefs.GetFloat("cameraSize"), Find<Camera>("Main Camera").orthographicSize);
        Assert.Contains("load level Intro", Run("wait 359"));
        Assert.Equal("Intro", Engine.level);
    }
}
