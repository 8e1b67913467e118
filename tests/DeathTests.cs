/*
 * Plays whole games through the shared test base, where each test starts a game or the title,
 * advances frames with Run("wait n"), taps named objects, and reads positions, fades, texts and
 * stored values. Some tests seed PlayerPrefs before StartGame so that the game reads a stored best
 * or last distance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 9 to 12: death, the last distance line, the buttons after death and the play
/// statistics; the high score and each statistic's threshold.</summary>
public class DeathTests : GameTest
{
    /// <summary>
    /// Gives the z angle's distance from level: 350 gives |170 - 180| = 10 and 10 gives |190 - 180|
    /// = 10, so the value shrinks as the camera rights itself.
    /// </summary>
    static float Tilt(string name) => Mathf.Abs((At(name).eulerAngles.z + 180) % 360 - 180);

    [Fact]
    public void Death_shows_particles_flash_the_final_score_a_new_best_and_the_wave()
    {
        StartGame();
        var log = DieOnWall();
        Assert.Contains("sound death at (0, 0, -10)", log);
        // Kept so the last check can see it removed; First throws if death made no particles.
        var particles = Engine.Objects.First(o => o.name == "dead particles(Clone)");
        Assert.Equal(-8f, At("death flash").position.z);
        Assert.True(Alpha("death flash") < 1);
        // These readings are taken right after death and compared ten frames later. The right-wall
        // check mirrors the left wall's starting x, so both walls must move outward.
        float wall = At("left wall").position.x, volume = Find<AudioSource>("GameplayMusic").volume, tilt = Tilt("Main Camera");
        Run("wait 10");
        Assert.True(At("left wall").position.x < wall && At("right wall").position.x > -wall);
        Assert.True(Find<AudioSource>("GameplayMusic").volume < volume);
        Assert.True(Tilt("Main Camera") < tilt);
        int score = Find<Score>("Score").score;
        Assert.True(score > 0);
        Assert.Equal("" + score, Find<GUIText>("Final Score").text);
        Assert.Equal("Wave 1", Find<GUIText>("Wave Number").text);
        Assert.Equal(Find<EnemyController>("Main Camera").totalEnemyCount, PlayerPrefs.GetInt("lastDistance"));
        Run("wait 100");
        Assert.Equal("New best!", Find<GUIText>("High Score").text);
        Assert.True(TextAlpha("High Score") >= 1);
        Assert.Equal(score, PlayerPrefs.GetInt("highScore"));
        Run("wait 60");
        Assert.DoesNotContain(particles, Engine.Objects);
    }

    [Fact]
    public void A_score_below_the_best_shows_the_best_and_keeps_it()
    {
        // Seeded far above one short game's score, so the stored best must hold.
        PlayerPrefs.SetInt("highScore", 100000);
        StartGame();
        DieOnWall();
        Run("wait 100");
        Assert.Equal("Best: 100000", Find<GUIText>("High Score").text);
        Assert.Equal(100000, PlayerPrefs.GetInt("highScore"));
    }

    [Fact]
    public void The_last_distance_line_shows_after_a_second_scrolls_down_and_sounds_once_when_crossed()
    {
        // A stored distance of 1 is reached almost at once, so the line appears and moves down,
        // whereas 100 keeps it at its start height of 5.5.
        PlayerPrefs.SetInt("lastDistance", 1);
        StartGame();
        Hover(70);
        Assert.Equal(1f, Alpha("last distance line"));
        var line = Find<LastDistance>("last distance line");
        Assert.True(line.moveLine && At("last distance line").position.y < 5.5f);
        var log = Hover(230);
        Assert.True(line.triggered);
        // Exactly one pass sound is logged over 230 frames, so the crossing sounds once rather
        // than every frame.
        Assert.Single(log, l => l == "sound linePass at (0, 0, -10)");
    }

    [Fact]
    public void The_last_distance_line_waits_while_the_stored_distance_is_far()
    {
        PlayerPrefs.SetInt("lastDistance", 100);
        StartGame();
        Hover(70);
        Assert.False(Find<LastDistance>("last distance line").moveLine);
        Assert.Equal(5.5f, At("last distance line").position.y);
    }

    [Fact]
    public void After_death_Menu_returns_to_the_title_and_Replay_starts_the_next_game_at_once()
    {
        StartGame();
        DieOnWall();
        // At death both buttons sit off screen, Menu at x -5 or less and Replay at 5 or more.
        Assert.True(At("MenuButton").position.x <= -5 && At("ReplayButton").position.x >= 5);
        Run("wait 100");
        Assert.True(Find<MenuButtonScript>("MenuButton").tappable && Find<MenuButtonScript>("ReplayButton").tappable);
        Assert.Contains("load level Main", Run("tap MenuButton", "wait 60"));
        // The replay flag written on leaving decides how the reloaded title behaves: false leaves
        // the Play button idle, and true starts play at once with the title buttons faded out.
        Assert.Equal("false", PlayerPrefs.GetString("replay"));
        Run("wait 1");
        Assert.False(Find<PlayButtonScript>("Play Button").isPlaying);
        Run("tap Play Button");
        DieOnWall();
        Run("wait 100");
        Assert.Contains("load level Main", Run("tap ReplayButton", "wait 60"));
        Assert.Equal("true", PlayerPrefs.GetString("replay"));
        Run("wait 1");
        Assert.True(Find<PlayButtonScript>("Play Button").isPlaying);
        Assert.Equal(0f, Alpha("AboutButton"));
        Assert.Equal(0f, Alpha("Play Button"));
    }

    [Fact]
    public void A_death_counts_the_game_its_points_wave_centre_time_and_a_wall_spike()
    {
        StartGame();
        Run("wait 20");
        DieOnWall();
        Run("wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("gamesPlayed"));
        Assert.Equal(Find<Score>("Score").score, PlayerPrefs.GetInt("totalPoints"));
        Assert.Equal(1, PlayerPrefs.GetInt("highestWave"));
        Assert.Equal(1, PlayerPrefs.GetInt("wallSpikeDeaths"));
        Assert.True(PlayerPrefs.GetFloat("totalCenterTime") > 0);
    }

    [Fact]
    public void A_death_near_the_centre_is_no_wall_spike_death()
    {
        StartGame();
        var ship = GameObject.Find("Character1");
        // An enemy placed on the ship kills it within two frames away from the walls, so a game is
        // counted but no wall spike death. Instantiate of a game object returns its copy.
        var enemy = (GameObject)Object.Instantiate(Find<EnemySpawn>("Main Camera").enemy1, ship.transform.position, Quaternion.Euler(0, 0, 45));
        Run("wait 2");
        Assert.True(Find<CheckIfDead>("Main Camera").isDead);
        Assert.Equal(1, PlayerPrefs.GetInt("gamesPlayed"));
        Assert.Equal(0, PlayerPrefs.GetInt("wallSpikeDeaths"));
    }

    [Fact]
    public void Staying_left_through_wave_4_stores_lefty_but_crossing_right_after_2_seconds_loses_it()
    {
        StartGame();
        Find<EnemyController>("Main Camera").waveNum = 4;
        Run("wait 1");
        Assert.Equal("true", PlayerPrefs.GetString("lefty"));

        // Reset because the first game stored true; 130 frames then let the ship cross to positive
        // x before wave 4 is forced.
        PlayerPrefs.SetString("lefty", "false");
        StartGame();
        Run("wait 130");
        Assert.True(At("Character1").position.x > 0);
        Find<EnemyController>("Main Camera").waveNum = 4;
        Run("wait 1");
        Assert.Equal("false", PlayerPrefs.GetString("lefty"));
    }

    [Fact]
    public void Fifty_side_switches_store_the_switcharoo_and_forty_nine_do_not()
    {
        // The first frame counts one switch. From 48 or 49, sixty frames add exactly one more, and
        // only reaching 50 stores true.
        foreach (int before in new[] { 48, 49 })
        {
            StartGame();
            var switches = Find<SwitcharooScript>("switcharoo");
            Run("wait 1");
            Assert.Equal(1, switches.switchCount);
            switches.switchCount = before;
            Run("wait 60");
            Assert.Equal(before + 1, switches.switchCount);
            Assert.Equal(before == 49 ? "true" : "false", PlayerPrefs.GetString("yeOldeSwitcharoo"));
        }
    }

    [Fact]
    public void Ten_idle_minutes_on_the_title_store_doNothing()
    {
        // Ten minutes at 60 frames a second are 36000 frames, so the flag is still false after
        // 35900 and true by 36000.
        LaunchToMain();
        Run("wait 35900");
        Assert.Equal("false", PlayerPrefs.GetString("doNothing"));
        Run("wait 100");
        Assert.Equal("true", PlayerPrefs.GetString("doNothing"));
    }
}
