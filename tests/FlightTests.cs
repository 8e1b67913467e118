/*
 * Checks flight, enemy spawning and waves, the centre bonus and the score by running games frame
 * by frame through the shared test base. Wave changes are forced by pushing the wave controller's
 * counter past its wave size, and spawns by sending Spawn to the camera, so the tests need not
 * wait for either.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 5 to 8: flying, enemies and waves, the centre bonus and the score; the wave, spawn,
/// enemy path and hue rules they rest on.</summary>
public class FlightTests : GameTest
{
    /// <summary>
    /// Copies are named with (Clone) appended, so this lists the live copies of one prefab.
    /// </summary>
    static List<GameObject> Clones(string name) => Engine.Objects.Where(o => o.name == name + "(Clone)").ToList();

    [Fact]
    public void A_held_touch_pushes_the_ships_apart_and_a_release_lets_them_fall_together()
    {
        StartGame();
        Run("press background", "wait 20");
        var ship1 = Find<PlayerController>("Character1");
        var ship2 = Find<PlayerController>("Character2");
        Assert.True(ship1.velocity < 0 && ship2.velocity > 0);
        Assert.Equal(80, ship1.smallParticles.emissionRate);
        Assert.Equal(1f, ship1.smokeParticles.startColor.a);
        Assert.True(Find<AudioSource>("whoosh").volume > 0.5f);
        // The ship's z angle is its velocity times -5.5, wrapped into [0, 360): a velocity of -2
        // gives 11 degrees, and 2 gives 349.
        Assert.Equal((360 + ship1.velocity * -5.5f) % 360, At("Character1").eulerAngles.z, 2);
        float held = ship1.velocity;
        Run("release", "wait 30");
        // After release, ship1's velocity climbs above its held value and ship2's drops below the
        // mirror of it: with held = -3, ship1 ends above -3 and ship2 below 3.
        Assert.True(ship1.velocity > held && ship2.velocity < -held);
        Assert.Equal(0, ship1.smallParticles.emissionRate);
        Assert.Equal(0f, Find<AudioSource>("whoosh").volume);
    }

    [Fact]
    public void Enemies_spawn_after_play_starts_fall_straight_down_and_go_below_y_minus_7()
    {
        StartGame();
        Run("wait 40");
        var enemies = Clones("Enemy").Concat(Clones("Enemy2")).ToList();
        Assert.NotEmpty(enemies);
        var first = enemies[0].transform;
        float x = first.position.x, y = first.position.y;
        Run("wait 30");
        Assert.False(Find<CheckIfDead>("Main Camera").isDead);
        Assert.Equal(x, first.position.x, 3);
        // Thirty frames drop the enemy by 1.5 × √2/2, about 1.06, with x unchanged.
        Assert.Equal(y - 1.5f * Mathf.Sqrt(2) / 2, first.position.y, 2);
        Run("wait 400");
        Assert.DoesNotContain(enemies[0], Engine.Objects);
    }

    [Fact]
    public void Each_wave_adds_enemies_speeds_up_plays_a_sound_shifts_the_hue_and_speeds_the_stars()
    {
        StartGame();
        var waves = Find<EnemyController>("Main Camera");
        var stars = Find<ParticleSystem>("stars");
        var background = GameObject.Find("background").GetComponent<Renderer>().material;
        // A counter past the wave size makes the next frame start a new wave.
        waves.counter = waves.enemiesInWave + 1;
        Assert.Contains("sound speedUp at (0, 0, -10)", Run("wait 1"));
        Assert.Equal(2, waves.waveNum);
        Assert.Equal(12, waves.enemiesInWave);
        // Each wave adds 4 enemies and -0.45 to moveSpeed, giving 12 and -1.95 at wave 2 and 16
        // and -2.4 at wave 3. spawnRate is -1 / (moveSpeed × 0.45), about 1.14 at wave 2.
        Assert.Equal(-1.95f, waves.moveSpeed, 4);
        Assert.Equal(-1 / (-1.95f * 0.45f), Find<EnemySpawn>("Main Camera").spawnRate, 4);
        Assert.True(stars.playbackSpeed > 1);
        Run("wait 11");
        // Green holds at 0.5 for 11 frames and rises by 0.02 on the twelfth; 60 frames later it is
        // about 1.
        Assert.Equal(0.5f, background.color.g);
        Run("wait 1");
        Assert.Equal(0.52f, background.color.g, 4);
        Run("wait 60");
        Assert.Equal("••", Find<GUIText>("Wave Number").text);
        Assert.Equal(0, background.color.r);
        Assert.Equal(1f, background.color.g, 1);
        Assert.True(background.color.b < 1);
        waves.counter = waves.enemiesInWave + 1;
        Run("wait 1");
        Assert.Equal(16, waves.enemiesInWave);
        Assert.Equal(-2.4f, waves.moveSpeed, 4);
    }

    [Fact]
    public void After_wave_10_the_wave_shows_as_a_number()
    {
        StartGame();
        var waves = Find<EnemyController>("Main Camera");
        waves.waveNum = 10;
        waves.counter = waves.enemiesInWave + 1;
        Run("wait 30");
        var text = Find<GUIText>("Wave Number");
        // Past wave 10 the dots give way to the number between dashes, at font size 60.
        Assert.Equal("-  11  -", text.text);
        Assert.Equal(60, text.fontSize);
    }

    [Fact]
    public void Spawn_choices_follow_the_wave()
    {
        StartGame();
        var camera = GameObject.Find("Main Camera");
        var waves = camera.GetComponent<EnemyController>();
        // No frame passes between the sends, so clones stay where they spawned. An Enemy2 spawn
        // makes a mirrored pair, so 30 spawns give the Enemy count plus half the Enemy2 count
        // equal to 30.
        for (int i = 0; i < 30; i++) camera.SendMessage("Spawn", null);
        Assert.Empty(Clones("Enemy3"));
        Assert.All(Clones("Enemy"), e => Assert.Equal(0f, e.transform.position.x));
        Assert.Equal(30, Clones("Enemy").Count + Clones("Enemy2").Count / 2);
        Assert.All(Clones("Enemy2"), e => Assert.Equal(e.transform.position.x < 0 ? 180f : 0f, e.transform.eulerAngles.y));
        Assert.Equal(30, waves.totalEnemyCount);

        waves.waveNum = 2;
        int pairs = Clones("Enemy2").Count;
        for (int i = 0; i < 30; i++) camera.SendMessage("Spawn", null);
        Assert.Empty(Clones("Enemy3"));
        Assert.Contains(Clones("Enemy"), e => e.transform.position.x != 0f);
        Assert.InRange(Clones("Enemy2").Count - pairs, 1, 29);

        waves.waveNum = 20;
        int enemy2 = Clones("Enemy2").Count;
        for (int i = 0; i < 30; i++) camera.SendMessage("Spawn", null);
        Assert.NotEmpty(Clones("Enemy3"));
        Assert.Equal(30, Clones("Enemy3").Count + Clones("Enemy2").Count - enemy2);
        Assert.All(Clones("Enemy3"), e => Assert.Equal(new Vector3(0, 5.5f, -1), e.transform.position));
    }

    [Fact]
    public void After_death_enemy2_pairs_move_out_to_the_sides_and_enemies_drift_sideways()
    {
        StartGame();
        DieOnWall();
        var camera = GameObject.Find("Main Camera");
        for (int i = 0; i < 6; i++) camera.SendMessage("Spawn", null);
        Run("wait 2");
        var before = Engine.Objects.Where(o => o.name.EndsWith("(Clone)") && o.name != "dead particles(Clone)" && Mathf.Abs(o.transform.position.x) < 5)
            .ToDictionary(o => o, o => o.transform.position);
        Run("wait 1");
        foreach (var enemy in before)
        {
            // After death, an Enemy2 moves outward each frame by 0.07/√2, about 0.049, and other
            // enemies move sideways by 0.05·√2, about 0.071, in either direction. After 100 more
            // frames every Enemy2 rests 5.11 to 5.2 from the centre.
            float dx = enemy.Key.transform.position.x - enemy.Value.x;
            if (enemy.Key.name == "Enemy2(Clone)")
                Assert.Equal(0.07f / Mathf.Sqrt(2) * System.Math.Sign(enemy.Value.x), dx, 3);
            else
                Assert.Equal(0.05f * Mathf.Sqrt(2), Mathf.Abs(dx), 3);
        }
        Run("wait 100");
        Assert.All(Clones("Enemy2"), e => Assert.InRange(Mathf.Abs(e.transform.position.x), 5.11f, 5.2f));
    }

    [Fact]
    public void Crossing_the_centre_builds_a_bonus_with_text_glow_sound_and_zoom_that_ease_back_on_leaving()
    {
        StartGame();
        var zone = Find<ShipTrigger>("centre zone");
        var score = Find<Score>("Score");
        float size = Find<Camera>("Main Camera").orthographicSize;
        // Waits up to 60 frames for the zone to report an entry, then 8 more frames for the text,
        // glow, sound and zoom to build.
        for (int i = 0; i < 60 && !zone.enter; i++) Run("wait 1");
        Run("wait 8");
        Assert.True(zone.enter);
        Assert.True(score.extraPoints > 0);
        Assert.Matches(@"^\+[1-9]", Find<GUIText>("bonus text").text);
        Assert.True(Alpha("glow") > 0);
        Assert.True(Find<AudioSource>("scoring sound").volume > 0);
        Assert.True(Find<Camera>("Main Camera").orthographicSize < size);
        // Waits up to 60 frames for the exit, after which the glow must drop within 3 frames.
        for (int i = 0; i < 60 && !zone.exit; i++) Run("wait 1");
        float glow = Alpha("glow");
        Run("wait 3");
        Assert.True(Alpha("glow") < glow);
    }

    [Fact]
    public void Score_is_time_times_the_multiplier_plus_the_rounded_up_bonus_shown_on_even_frames()
    {
        StartGame();
        Run("wait 30", "press background", "wait 20");
        var score = Find<Score>("Score");
        Assert.True(score.extraPoints > 0);
        // The score is floor(timer × 10) plus the bonus rounded up: a timer of 0.83 and a bonus of
        // 2.1 give 8 + 3 = 11.
        Assert.Equal((int)Mathf.Floor(score.timer * 10) + Mathf.CeilToInt(score.extraPoints), score.score);
        // The text is refreshed only on even frames, so an odd frame is advanced by one before
        // comparing.
        if (Time.frameCount % 2 == 1) Run("wait 1");
        Assert.Equal("" + score.score, Find<GUIText>("Score").text);
    }
}
