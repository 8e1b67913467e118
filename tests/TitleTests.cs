/*
 * Checks the title screen in Main and the screens that open from it, by launching to Main and then
 * tapping, pressing or waiting through the host. Results are read from object positions, alphas,
 * audio sources, PlayerPrefs and the host's call log, including level loads, sounds, opened pages
 * and leaderboard calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 3, 4, 13, 14 and 19: the title screen, starting a game, About, Help and Leaderboards.</summary>
public class TitleTests : GameTest
{
    [Fact]
    public void Title_screen_bobs_counts_logo_taps_plays_menu_music_and_sways_the_ships_mirrored()
    {
        LaunchToMain();
        // The Play Button's height and the About button's tilt are sampled now and compared 30
        // frames later to show that they move.
        float y = At("Play Button").position.y, tilt = At("AboutButton").eulerAngles.z;
        Run("wait 30");
        Assert.NotEqual(y, At("Play Button").position.y);
        Assert.NotEqual(tilt, At("AboutButton").eulerAngles.z);
        // Both ships sway as mirror images about x 0.
        Assert.Equal(-At("Character1").position.x, At("Character2").position.x, 4);
        Run("tap Logo horizontal", "tap Logo horizontal");
        Assert.Equal(2, PlayerPrefs.GetInt("logoTaps"));
        var music = Find<AudioSource>("Main Menu Music");
        Assert.True(music.volume > 0.5f);
        Assert.False(music.mute);
        // The menu music follows a change to musicOption within one frame, with no reload.
        PlayerPrefs.SetString("musicOption", "disabled");
        Run("wait 1");
        Assert.True(music.mute);
    }

    [Fact]
    public void Tapping_Play_starts_the_game_and_clears_the_title()
    {
        LaunchToMain();
        var log = Run("tap Play Button", "wait 60");
        Assert.True(Find<PlayButtonScript>("Play Button").isPlaying);
        // After 60 frames, About and Options have slid to x 8 or beyond, Help and Leaderboards to
        // x −8 or below, and the logo has faded out.
        Assert.True(At("AboutButton").position.x >= 8 && At("OptionsButton").position.x >= 8);
        Assert.True(At("HelpButton").position.x <= -8 && At("LeaderboardsButton").position.x <= -8);
        Assert.True(Alpha("Logo horizontal") <= 0);
        Assert.Single(log, l => l.StartsWith("sound menuTap"));
        Assert.True(Find<AudioSource>("Main Menu Music").volume < 0.1f);
        var music = Find<AudioSource>("GameplayMusic");
        Assert.False(music.mute);
        // The menu music fades below 0.1 while the gameplay music plays at about 0.75. The walls
        // sit at x −3 and 3, and the camera closes in below the stored size.
        Assert.Equal(0.75f, music.volume, 1);
        Assert.Equal(-3f, At("left wall").position.x);
        Assert.Equal(3f, At("right wall").position.x);
        Assert.True(Find<Camera>("Main Camera").orthographicSize < PlayerPrefs.GetFloat("cameraSize"));
        Assert.True(TextAlpha("Score") > 0 && TextAlpha("Wave Number") > 0);
    }

    [Fact]
    public void Logo_taps_and_a_press_dragged_off_Play_start_nothing_once_play_has_begun_or_before()
    {
        LaunchToMain();
        // A press dragged off Play must not start the game.
        Run("press Play Button", "off", "release", "wait 2");
        Assert.False(Find<PlayButtonScript>("Play Button").isPlaying);
        Run("tap Play Button", "tap Logo horizontal");
        // A logo tap made after play has begun is not counted, so logoTaps stays at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("logoTaps"));
    }

    [Fact]
    public void About_fades_in_its_credits_opens_a_credit_page_and_Back_returns_to_Main()
    {
        LaunchToMain();
        Assert.Contains("load level About", Run("tap AboutButton", "wait 60"));
        Run("wait 60");
        Assert.True(TextAlpha("credit text") >= 1);
        // Ten frames into the press, the link's arrow is fully opaque. The page opens only on
        // release.
        Run("press TelroLorLink", "wait 10");
        Assert.Equal(1f, Alpha("TelroLorLink arrow"), 2);
        Assert.Contains("open URL http://studio.example", Run("release", "wait 1"));
        Assert.Contains("load level Main", Run("tap BackButton", "wait 60"));
    }

    [Fact]
    public void Help_fades_its_text_in_to_half_alpha_and_Back_fades_it_out_to_Main()
    {
        LaunchToMain();
        Assert.Contains("load level Help", Run("tap HelpButton", "wait 60"));
        Run("wait 120");
        var style = Find<HelpParagraphScript>("help text").theStyle;
        // After 180 frames the help text settles at alpha 0.5, not 1.
        Assert.Equal(0.5f, style.normal.textColor.a, 2);
        Assert.Contains(GUI.labels, l => l.Contains("two ships at once"));
        var log = Run("tap BackButton", "wait 10");
        Assert.True(style.normal.textColor.a < 0.5f);
        // The load of Main may be logged during the first 10 frames or the next 50, so both logs
        // are searched.
        Assert.Contains("load level Main", log.Concat(Run("wait 50")));
    }

    [Fact]
    public void Leaderboards_open_once_signed_in_and_a_later_visit_counts_again()
    {
        LaunchToMain();
        Assert.True(Find<SpriteRenderer>("LeaderboardsButton").enabled);
        Assert.Contains("show leaderboard", Run("tap LeaderboardsButton"));
        // The first tap records checkedLeaderboards as true; only a later tap sets
        // checkedLeaderboardsAgain.
        Assert.Equal("true", PlayerPrefs.GetString("checkedLeaderboards"));
        var button = Find<LeaderboardsButtonScript>("LeaderboardsButton");
        Assert.False(button.checkedLeaderboardsAgain);
        Run("tap LeaderboardsButton");
        Assert.True(button.checkedLeaderboardsAgain);
    }

    [Fact]
    public void Leaderboards_stay_hidden_and_untappable_when_sign_in_fails()
    {
        Social.SignInSucceeds = false;
        LaunchToMain();
        Assert.False(Find<SpriteRenderer>("LeaderboardsButton").enabled);
        Assert.DoesNotContain("show leaderboard", Run("tap LeaderboardsButton"));
        // When sign-in fails, the button's sprite is disabled, a tap shows nothing, and
        // checkedLeaderboards stays false.
        Assert.Equal("false", PlayerPrefs.GetString("checkedLeaderboards"));
    }
}
