// Scene Main: the title screen and the game itself.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>Sizes, speeds and places chosen so that the game plays as the scripts mean: gravity
    /// along x, a held touch holding the ships apart, enemies falling from y 5.5 to the ships at
    /// y -3.25, and walls at x ±3 whose spikes kill a ship beyond about x ±1.75.</summary>
    static void MainScene()
    {
        Physics2D.gravity = new Vector2(9.81f, 0);

        // The ships come first: the wave's one-frame spin signal, set by the camera's EnemyController
        // and cleared by PlayerController.Update, then reaches StarSpeedup and the ships' next FixedUpdate.
        var deadParticles = GameObject.Asset("dead particles");
        Add<ParticleSystem>(deadParticles, p => p.duration = 1.5f);
        Add<DeadParticleDestroy>(deadParticles);
        var ships = new GameObject[2];
        var exhaust = new ParticleSystem[2, 4];
        for (int i = 0; i < 2; i++)
        {
            string name = "Character" + (i + 1);
            var ship = ships[i] = Make(name, i == 0 ? -0.5f : 0.5f, -3.25f, -4, 0.5f);
            ship.tag = i == 0 ? "Player" : "Trigger";
            ship.layer = 9 + i;
            Add<Rigidbody2D>(ship, b => { b.gravityScale = i == 0 ? 0.2f : -0.2f; b.mass = 20; });
            Add<BoxCollider2D>(ship);
            Add<SpriteRenderer>(ship, r => r.sprite = new Sprite { name = "ship" });
            string[] kinds = { "small", "big", "hot", "smoke" };
            for (int k = 0; k < 4; k++)
                exhaust[i, k] = Add<ParticleSystem>(Make(name + " " + kinds[k] + " particles", ship.transform.position.x, -3.6f, -3));
        }
        var camera = Make("Main Camera", 0, 0, -10);
        var cam = Add<Camera>(camera, c => c.orthographicSize = 6.8f);
        Add<ScreenScaler>(camera, s => s.camera = cam);
        var checkIfDead = Add<CheckIfDead>(camera);
        var enemyController = Add<EnemyController>(camera);
        var enemySpawn = Add<EnemySpawn>(camera, s => { s.spawnRate = 1.48f; s.maxDistance = 1.2f; });
        var colorChange = Add<ColorChange>(camera);
        var zoom1 = Add<CameraZoom1>(camera);
        Add<CameraZoom2>(camera, s => s.maxFontSize = 80);
        var transformInGame = Add<CameraTransformInGame>(camera, s => s.camera = cam);
        var achievements = Add<AcheivementsScript>(camera, s => s.camera = camera);
        var replay = Add<ReplayScript>(camera);
        Add<MenuMusicController>(camera, s => s.camera = camera);
        var gameMusicController = Add<GameMusicController>(camera);
        // Disabled: a press while dead would restart in place before MenuButton or ReplayButton could be tapped.
        var reset = Add<ResetScript>(camera, s => s.enabled = false);

        for (int i = 0; i < 2; i++)
        {
            var particles = Make("Character" + (i + 1) + " exhaust", ships[i].transform.position.x, -3.6f, -3);
            int n = i;
            Add<PlayerController>(ships[i], p =>
            {
                p.player1 = ships[0]; p.player2 = ships[1]; p.particles = particles; p.deadParticles = deadParticles;
                p.smallParticles = exhaust[n, 0]; p.bigParticles = exhaust[n, 1]; p.hotParticles = exhaust[n, 2]; p.smokeParticles = exhaust[n, 3];
                p.camera = camera;
            });
        }

        var playButton = Button("Play Button", 0, 0.5f, 0.5f);
        Add<PlayButtonScript>(playButton, s => { s.scaleSpeed = 0.02f; s.maxSize = 0.5f; s.minSize = 0.4f; });
        var aboutButton = Button("AboutButton", 1.5f, -1.2f, 0.3f);
        Add<AboutButtonScript>(aboutButton, Sized);
        var helpButton = Button("HelpButton", -1.5f, -1.2f, 0.3f);
        Add<HelpButtonScript>(helpButton, Sized);
        var optionsButton = Button("OptionsButton", 1.5f, -2.2f, 0.3f);
        Add<OptionsButtonScript>(optionsButton, Sized);
        var leaderboardsButton = Button("LeaderboardsButton", -1.5f, -2.2f, 0.3f);
        Add<LeaderboardsButtonScript>(leaderboardsButton, s =>
        {
            s.scaleSpeed = 0.01f; s.maxSize = 0.3f; s.minSize = 0.25f;
            s.spriteRenderer = leaderboardsButton.GetComponent<SpriteRenderer>();
            s.boxCollider = leaderboardsButton.GetComponent<BoxCollider>();
        });
        Add<LogoTapScript>(Button("Logo horizontal", 0, 3, 0.6f), s => { s.camera = camera; s.playButton = playButton; });

        var score = Text("Score", 0.5f, 0.9f);
        Add<Score>(score, s => s.scoreMultiplier = 10);
        var finalScore = Text("Final Score", 0.5f, 0.62f, "", 80);
        Add<FinalScore>(finalScore, s => s.theScore = score);
        var highScore = Text("High Score", 0.5f, 0.52f);
        var menuButton = Button("MenuButton", -1.2f, -1.5f, 0.2f);
        var replayButton = Button("ReplayButton", 1.2f, -1.5f, 0.2f);
        Add<HighScoreScript>(highScore, s => { s.theScore = score; s.camera = camera; s.menuButton = menuButton; s.replayButton = replayButton; });
        Add<WaveNumScript>(Text("Wave Number", 0.5f, 0.95f, "•", 40), s => { s.playButton = playButton; s.camera = camera; s.deadYPos = 0.45f; });

        var centreZone = Make("centre zone", 0, -3.25f, -4);
        Add<BoxCollider2D>(centreZone, b => { b.isTrigger = true; b.size = new Vector2(0.3f, 1); });
        Add<ShipTrigger>(centreZone);
        Add<BonusPoints>(Text("bonus text", 0.5f, 0.3f, "+0"), s => s.shipTriggerObject = centreZone);
        var fadePlane = FadePlane();
        Add<FadeScript>(fadePlane, s => s.camera = camera);
        var flash = Make("death flash", 0, 0, 4, 20);
        Add<SpriteRenderer>(flash);
        Add<DeathFlashScript>(flash);
        foreach (var button in new[] { menuButton, replayButton })
            Add<MenuButtonScript>(button, s => { s.playButton = playButton; s.scaleSpeed = 0.01f; s.maxSize = 0.2f; s.minSize = 0.17f; });
        Add<RemoveAdsButtonSmallScript>(Button("remove ads small", 0, -2.6f, 0), s => { s.scaleSpeed = 0.01f; s.maxSize = 0.15f; s.minSize = 0.12f; });

        var glow = Make("glow", 0, -3.25f, -3);
        Add<SpriteRenderer>(glow);
        Add<GlowScript>(glow, s => s.shipTriggerObject = centreZone);
        var scoring = Make("scoring sound");
        Add<AudioSource>(scoring, a => { a.clip = new AudioClip { name = "scoring" }; a.volume = 0; a.Play(); });
        Add<ScoringSFXScript>(scoring, s => { s.camera = camera; s.shipTriggerObject = centreZone; s.playButton = playButton; });
        var collision1 = Make("Collision Particles", 0, -3.25f, 1);
        Add<ParticleSystem>(collision1);
        var collision2 = Make("Collision Particles 2", 0, -3.25f, 1);
        Add<ParticleSystem>(collision2);

        var walls = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            var wall = walls[i] = Make(i == 0 ? "left wall" : "right wall", i == 0 ? -4.5f : 4.5f, 0, -2);
            wall.tag = "Enemy";
            Add<BoxCollider2D>(wall, b => b.size = new Vector2(2, 20));
            Add<SpriteRenderer>(wall);
            Add<WallMove>(wall);
        }
        var background = Make("background", 0, 0, 5, 12);
        Add<SpriteRenderer>(background);
        Add<BackgroundShrink>(background, s => { s.moveTime = 1; s.moveScale = 0.002f; });
        Add<ParallaxScroll>(background, s => s.scrollSpeed = 0.05f);
        var stars = Make("stars", 0, 0, 4);
        Add<ParticleSystem>(stars, p => p.startSize = 0.1f);
        Add<ParticleSystemRenderer>(stars);
        Add<StarSpeedup>(stars);
        var line = Make("last distance line", 0, 5.5f, -1);
        Add<SpriteRenderer>(line);
        Add<BoxCollider2D>(line, b => { b.isTrigger = true; b.size = new Vector2(10, 0.1f); });
        Add<LastDistance>(line, s => { s.camera = camera; s.playButton = playButton; s.character1 = ships[0]; });
        var switcharoo = Make("switcharoo");
        Add<SwitcharooScript>(switcharoo, s => { s.character1 = ships[0]; s.camera = camera; s.playButton = playButton; });
        Add<ThemeChangeScript>(Make("theme change"), s =>
        {
            s.character1 = ships[0]; s.character2 = ships[1];
            s.character1_smallParticles = exhaust[0, 0].gameObject; s.character1_bigParticles = exhaust[0, 1].gameObject;
            s.character1_hotParticles = exhaust[0, 2].gameObject; s.character1_smokeParicles = exhaust[0, 3].gameObject;
            s.character2_smallParticles = exhaust[1, 0].gameObject; s.character2_bigParticles = exhaust[1, 1].gameObject;
            s.character2_hotParticles = exhaust[1, 2].gameObject; s.character2_smokeParicles = exhaust[1, 3].gameObject;
            s.collisionParticles1 = collision1; s.collisionParticles2 = collision2;
        });
        var whoosh = Make("whoosh");
        Add<AudioSource>(whoosh, a => { a.clip = new AudioClip { name = "whoosh" }; a.volume = 0; a.Play(); });
        Add<WhooshSFXScript>(whoosh, s => { s.camera = camera; s.playButton = playButton; });
        var music = Make("GameplayMusic");
        Add<AudioSource>(music, a => a.volume = 0);
        Add<GameMusicScript>(music);
        var menuMusic = Make("Main Menu Music");
        Add<AudioSource>(menuMusic, a => { a.clip = new AudioClip { name = "menuMusic" }; a.volume = 0; a.Play(); });
        Add<MenuMusicScript>(menuMusic);
        var lensFlare = Make("lens flare", 0, 4, -5);

        var enemies = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            var enemy = enemies[i] = GameObject.Asset(i == 0 ? "Enemy" : "Enemy" + (i + 1));
            enemy.tag = "Enemy";
            enemy.layer = i == 1 ? 12 : 11;
            Add<BoxCollider2D>(enemy, b => b.size = i == 1 ? new Vector2(2, 0.6f) : new Vector2(0.6f, 0.6f));
            Add<SpriteRenderer>(enemy);
            Add<EnemyMove>(enemy);
        }

        enemySpawn.enemy1 = enemies[0]; enemySpawn.enemy2 = enemies[1]; enemySpawn.enemy3 = enemies[2];
        enemySpawn.player = ships[0]; enemySpawn.playButton = playButton;
        colorChange.background = background; colorChange.enemy1 = enemies[0]; colorChange.enemy2 = enemies[1];
        colorChange.lightWall_left = walls[0]; colorChange.lightWall_right = walls[1];
        zoom1.playButton = playButton;
        transformInGame.playButton = playButton; transformInGame.shipTriggerObject = centreZone; transformInGame.lensFlare = lensFlare;
        achievements.character1 = ships[0]; achievements.shipTriggerObject = centreZone; achievements.switcharooTrigger = switcharoo;
        achievements.theScore = score; achievements.playButton = playButton; achievements.aboutButton = aboutButton;
        achievements.helpButton = helpButton; achievements.leaderboardsButton = leaderboardsButton;
        replay.playButton = playButton;
        gameMusicController.playButton = playButton; gameMusicController.player1 = ships[0]; gameMusicController.player2 = ships[1];
        foreach (var ship in ships) ship.GetComponent<PlayerController>().playButton = playButton;
        checkIfDead.player1 = ships[0]; checkIfDead.player2 = ships[1];
        reset.menuButton = menuButton; reset.player1 = ships[0]; reset.player2 = ships[1];
    }
}
