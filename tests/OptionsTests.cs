/*
 * Drives the options screen and checks its effects on PlayerPrefs and on Main. Most tests reach
 * Options_new through OpenOptions, tap a control, wait for its scale tweens, then read back the
 * stored value, sprite, scale or alpha. Some tests go back to Main, or relaunch, to check that the
 * stored choice reaches the game music, the mutes and the ship colours.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 15 to 18 and 20: options, music and theme choices, the soundtrack link and the shop
/// and rate buttons; the radio groups, locked themes, unknown option values, each theme's colours
/// and the game music across reloads.</summary>
public class OptionsTests : GameTest
{
    /// <summary>
    /// Launch resets removeAds to true, so the wanted value is written only after LaunchToMain. The
    /// extra frame lets the new scene's objects run once before any test reads them.
    /// </summary>
    void OpenOptions(string removeAds = "true")
    {
        LaunchToMain();
        PlayerPrefs.SetString("removeAds", removeAds);
        Assert.Contains("load level Options_new", Run("tap OptionsButton", "wait 60"));
        Run("wait 1");
    }

    static string SpriteOf(string name) => Find<SpriteRenderer>(name).sprite.name;

    [Fact]
    public void The_switches_flip_music_and_sound_and_the_sounds_follow()
    {
        OpenOptions();
        Run("tap Music Switch");
        Assert.Equal("disabled", PlayerPrefs.GetString("musicOption"));
        Assert.Equal("off", SpriteOf("Music Switch"));
        Assert.True(Find<AudioSource>("Main Menu Music").mute && Find<AudioSource>("GameplayMusic").mute);
        Run("tap Music Switch");
        Assert.Equal("enabled", PlayerPrefs.GetString("musicOption"));
        Assert.Equal("on", SpriteOf("Music Switch"));
        Assert.False(Find<AudioSource>("Main Menu Music").mute);
        Run("tap SFX Switch");
        Assert.Equal("disabled", PlayerPrefs.GetString("sfxOption"));
        Assert.Equal("off", SpriteOf("SFX Switch"));
        // With sfxOption disabled, neither the tap nor the trip back to Main may log any sound
        // call.
        Assert.DoesNotContain(Run("tap A", "tap BackButton", "wait 60"), l => l.StartsWith("sound"));
        Run("wait 1");
        Assert.True(Find<AudioSource>("whoosh").mute && Find<AudioSource>("scoring sound").mute);
    }

    [Fact]
    public void A_switch_leaves_an_unknown_option_value_and_its_sprite_alone()
    {
        // The values are written after the scene has loaded, so the switch sprites still show the
        // state the scene opened with.
        OpenOptions();
        PlayerPrefs.SetString("musicOption", "maybe");
        PlayerPrefs.SetString("sfxOption", "");
        Run("tap Music Switch", "tap SFX Switch");
        Assert.Equal("maybe", PlayerPrefs.GetString("musicOption"));
        Assert.Equal("", PlayerPrefs.GetString("sfxOption"));
        // Neither switch recognises "maybe" or an empty string, so the stored values and the music
        // sprite stay as they were.
        Assert.Equal("on", SpriteOf("Music Switch"));
    }

    [Fact]
    public void Music_choice_is_a_radio_group_and_Main_plays_the_chosen_track()
    {
        OpenOptions();
        // Twenty frames let the selected button grow to its scale of 0.4.
        Run("tap A", "wait 20");
        Assert.Equal("A", PlayerPrefs.GetString("music"));
        Assert.Equal("onImage", SpriteOf("A"));
        Assert.Equal(0.4f, At("A").localScale.x, 3);
        Run("tap B", "wait 20");
        Assert.Equal("B", PlayerPrefs.GetString("music"));
        // Choosing B turns A back to offImage and shrinks it to 0.3, so only one track is shown as
        // selected at a time.
        Assert.Equal("offImage", SpriteOf("A"));
        Assert.Equal(0.3f, At("A").localScale.x, 3);
        Assert.Equal(0.4f, At("B").localScale.x, 3);
        Run("tap BackButton", "wait 60");
        Assert.Equal("B", Find<AudioSource>("GameplayMusic").clip.name);
        // Coming back to Main must not leave a second GameplayMusic object alongside the one
        // already present.
        Assert.Single(Engine.Objects, o => o.name == "GameplayMusic");

        // A full relaunch reads the stored track afresh and switches the clip to C.
        PlayerPrefs.SetString("music", "C");
        LaunchToMain();
        Run("wait 1");
        Assert.Equal("C", Find<AudioSource>("GameplayMusic").clip.name);
    }

    [Fact]
    public void Shuffle_picks_one_of_the_three_tracks_when_Main_reloads()
    {
        OpenOptions();
        Run("tap Shuffle", "tap BackButton", "wait 60");
        Assert.Equal("shuffle", PlayerPrefs.GetString("music"));
        // Random is seeded with 7, yet the test accepts any of the three tracks rather than
        // pinning one.
        Assert.Contains(Find<AudioSource>("GameplayMusic").clip.name, new[] { "A", "B", "C" });
    }

    [Fact]
    public void Themes_beyond_classic_respond_only_while_removeAds_is_true()
    {
        OpenOptions();
        Run("tap Pop", "wait 20");
        Assert.Equal("pop", PlayerPrefs.GetString("theme"));
        // The selected theme scales to 0.225 and the unselected Classic to 0.15.
        Assert.Equal(0.225f, At("Pop").localScale.x, 3);
        Assert.Equal(0.15f, At("Classic").localScale.x, 3);
        PlayerPrefs.SetString("removeAds", "false");
        Run("wait 1");
        // Once removeAds is false, the locked themes dim to alpha 0.25 while Classic stays at 1.
        // Summer then ignores taps, and Classic still responds.
        Assert.Equal(0.25f, Alpha("Snow"));
        Assert.Equal(1f, Alpha("Classic"));
        Run("tap Summer");
        Assert.Equal("pop", PlayerPrefs.GetString("theme"));
        Run("tap Classic");
        Assert.Equal("classic", PlayerPrefs.GetString("theme"));
    }

    [Theory]
    [InlineData("classic", 252, 246, 187, 191, 230, 241)]
    [InlineData("pop", 243, 138, 77, 113, 205, 242)]
    [InlineData("summer", 178, 205, 71, 49, 174, 184)]
    [InlineData("dawn", 251, 181, 93, 236, 94, 122)]
    [InlineData("snow", 255, 255, 255, 113, 205, 242)]
    public void Main_colours_the_ships_and_their_particles_by_theme(string theme, int r1, int g1, int b1, int r2, int g2, int b2)
    {
        PlayerPrefs.SetString("theme", theme);
        LaunchToMain();
        // Each channel is divided by 255; for classic, 252 gives about 0.988. The snow row shares
        // its second colour with pop.
        Color first = new Color(r1 / 255f, g1 / 255f, b1 / 255f), second = new Color(r2 / 255f, g2 / 255f, b2 / 255f);
        Assert.Equal(first, GameObject.Find("Character1").GetComponent<Renderer>().material.color);
        Assert.Equal(second, GameObject.Find("Character2").GetComponent<Renderer>().material.color);
        Assert.Equal(first, Find<ParticleSystem>("Character1 smoke particles").startColor);
        Assert.Equal(second, Find<ParticleSystem>("Character2 smoke particles").startColor);
        Assert.Equal(first, Find<ParticleSystem>("Collision Particles").startColor);
        Assert.Equal(second, Find<ParticleSystem>("Collision Particles 2").startColor);
    }

    [Fact]
    public void Releasing_over_the_soundtrack_button_opens_its_page_and_a_drag_off_does_not()
    {
        OpenOptions();
        // A press dragged off the button before release must not open the page.
        Assert.DoesNotContain(Run("press Get Soundtrack", "off", "release"), l => l.StartsWith("open URL"));
        Assert.Contains("open URL https://open.spotify.com/album/SOUNDTRACK_ALBUM_ID", Run("tap Get Soundtrack"));
    }

    [Fact]
    public void Shop_and_rate_buttons_report_their_taps_and_the_unlock_text_shows_only_with_ads()
    {
        OpenOptions();
        Run("tap Remove Ads");
        // Each tapped flag is set on the tap and cleared again after one frame.
        Assert.True(Find<RemoveAdsButtonScript>("Remove Ads").tapped);
        Run("wait 1");
        Assert.False(Find<RemoveAdsButtonScript>("Remove Ads").tapped);
        Run("tap Restore");
        Assert.True(Find<RestoreButtonScript>("Restore").tapped);
        Run("wait 1");
        Assert.False(Find<RestoreButtonScript>("Restore").tapped);
        Run("tap Rate");
        Assert.True(Find<RateButtonScript>("Rate").tapped);
        // With removeAds true the unlock text is hidden; reopening the screen with false shows it
        // above half alpha.
        Assert.True(TextAlpha("unlock text") <= 0);

        OpenOptions("false");
        Assert.True(TextAlpha("unlock text") > 0.5f);
    }

    [Fact]
    public void The_small_remove_ads_button_grows_after_death_only_while_removeAds_is_false()
    {
        StartGame();
        DieOnWall();
        Run("wait 150");
        // On the first run removeAds is still true from launch, so the button keeps a scale of 0.
        Assert.Equal(0f, At("remove ads small").localScale.x);

        StartGame();
        // removeAds is set after StartGame, because the launch inside it would overwrite the
        // value.
        PlayerPrefs.SetString("removeAds", "false");
        DieOnWall();
        Run("wait 150");
        var button = Find<RemoveAdsButtonSmallScript>("remove ads small");
        Assert.True(button.tappable);
        Run("tap remove ads small");
        Assert.True(button.tapped);
        Run("wait 1");
        Assert.False(button.tapped);
    }
}
