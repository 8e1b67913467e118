/*
 * Builds bare GameObjects by hand in a running scene, adds a single component to each, and drives
 * them through the host's press, tap and wait commands. The tests check pixel insets, positions,
 * PlayerPrefs and game state.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 21: the replaced parts that no scene holds, each put on an object of its own.</summary>
public class ReplacedPartsTests : GameTest
{
    /// <summary>
    /// The objects that the tests press or tap are created here, each with a BoxCollider added.
    /// </summary>
    static GameObject Touchable(string name)
    {
        var go = new GameObject(name);
        go.AddComponent<BoxCollider>();
        return go;
    }

    [Fact]
    public void The_old_play_button_starts_play_slides_right_and_drops_its_texture()
    {
        Start("Intro");
        var button = Touchable("old play");
        button.AddComponent<GUITexture>().pixelInset = new Rect(-128, 40, 256, 102);
        var script = button.AddComponent<OldPlayButtonScript>();
        Run("press old play", "wait 3");
        // While pressed, the inset narrows by 32 pixels and lowers by 12, with its left edge moved
        // in by 16 and its bottom raised by 4.
        Assert.Equal(new Rect(-112, 44, 224, 90), button.GetComponent<GUITexture>().pixelInset);
        Run("release", "wait 20");
        Assert.True(script.isPlaying);
        // On release the inset returns to full size. The button then slides right, and after 200
        // more frames it has lost its GUITexture and rests at x 4.
        Assert.Equal(new Rect(-128, 40, 256, 102), button.GetComponent<GUITexture>().pixelInset);
        Assert.True(button.transform.position.x > 0.3f);
        Run("wait 200");
        Assert.Null(button.GetComponent<GUITexture>());
        Assert.Equal(4f, button.transform.position.x, 1);
    }

    [Fact]
    public void The_fill_toggles_flip_their_option_and_move_the_fill_in_depth()
    {
        Start("Intro");
        PlayerPrefs.SetString("musicOption", "enabled");
        PlayerPrefs.SetString("sfxOption", "disabled");
        var musicFill = new GameObject("music fill");
        Touchable("music toggle").AddComponent<MusicOptionScript>().fill = musicFill;
        var sfxFill = new GameObject("sfx fill");
        Touchable("sfx toggle").AddComponent<SFXOptionScript>().fill = sfxFill;
        Run("wait 1");
        // An enabled option puts its fill at z −6 and a disabled one at z 1, and one tap on each
        // toggle swaps both.
        Assert.Equal(-6f, musicFill.transform.position.z);
        Assert.Equal(1f, sfxFill.transform.position.z);
        Run("tap music toggle", "tap sfx toggle");
        Assert.Equal("disabled", PlayerPrefs.GetString("musicOption"));
        Assert.Equal("enabled", PlayerPrefs.GetString("sfxOption"));
        Assert.Equal(1f, musicFill.transform.position.z);
        Assert.Equal(-6f, sfxFill.transform.position.z);
    }

    [Fact]
    public void The_reset_script_restarts_in_place_on_a_press_after_death()
    {
        StartGame();
        // The wave and the extra points are raised before death so that the reset is seen to bring
        // them back.
        Find<EnemyController>("Main Camera").waveNum = 3;
        Find<Score>("Score").extraPoints = 5;
        DieOnWall();
        Find<ResetScript>("Main Camera").enabled = true;
        // Five frames after death the ship is still dead; it takes the following press to restart.
        Run("wait 5");
        Assert.True(Find<PlayerController>("Character1").dead);
        Run("hold 1");
        Assert.False(Find<PlayerController>("Character1").dead);
        Assert.Equal(1, Find<EnemyController>("Main Camera").waveNum);
        Assert.True(Find<Score>("Score").timer < 0.1f);
        Assert.Equal(0, Find<Score>("Score").score);
        // After the restart, play resumes with wave 1, a score of 0, a timer near 0 and the left
        // ship back near x −0.5.
        Assert.Equal(-0.5f, At("Character1").position.x, 1);
    }

    [Fact]
    public void GUIWidthScale_sets_the_y_scale_from_the_aspect_ratio()
    {
        Start("Intro");
        var go = new GameObject("wide");
        go.AddComponent<GUIWidthScale>();
        Run("wait 1");
        // 1080 / 1920 = 0.5625, and 0.5625 / 6 = 0.09375 for the y scale.
        Assert.Equal(1080f / 1920f / 6f, go.transform.localScale.y, 5);
    }
}
