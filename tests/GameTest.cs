using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets a fresh PlayerPrefs file outside the checkout, a seeded Random, and the
/// example's own host, fed typed commands.</summary>
public abstract class GameTest : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid() + ".json");
    protected Host host;

    protected GameTest()
    {
        PlayerPrefs.FilePath = prefsFile;
        UnityEngine.Random.InitState(7);
        Social.SignInSucceeds = true;
        Screen.width = 1080;
        Screen.height = 1920;
    }

    public void Dispose() => File.Delete(prefsFile);

    protected void Start(string scene = "PreIntro")
    {
        host = new Host(scene);
        Engine.TakeLog();
    }

    /// <summary>Runs the commands and returns the host calls they printed.</summary>
    protected List<string> Run(params string[] commands)
    {
        var output = new List<string>();
        foreach (var command in commands) output.AddRange(host.Run(command));
        return output;
    }

    /// <summary>A later launch (not the first play) waits out PreIntro into Main's title screen.</summary>
    protected void LaunchToMain()
    {
        PlayerPrefs.SetString("firstPlay", "false");
        Start();
        Run("wait 361");
        Assert.Equal("Main", Engine.level);
    }

    /// <summary>Taps Play and lets the title items slide off.</summary>
    protected void StartGame()
    {
        LaunchToMain();
        Run("tap Play Button");
    }

    /// <summary>Holds the touch until the ships hit their walls' spikes; returns the host calls.</summary>
    protected List<string> DieOnWall()
    {
        var log = Run("press background");
        for (int i = 0; i < 200 && !Find<CheckIfDead>("Main Camera").isDead; i++) log.AddRange(Run("wait 1"));
        log.AddRange(Run("release"));
        Assert.True(Find<CheckIfDead>("Main Camera").isDead);
        return log;
    }

    /// <summary>Flies as a player would: holds while the left ship is right of x -0.7, else lets go,
    /// which keeps both ships clear of the centre and the walls.</summary>
    protected List<string> Hover(int frames)
    {
        var log = new List<string>();
        for (int i = 0; i < frames; i++) log.AddRange(Run(At("Character1").position.x > -0.7f ? "press background" : "release"));
        return log;
    }

    protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static Transform At(string name) => GameObject.Find(name).transform;

    protected static float Alpha(string name) => GameObject.Find(name).GetComponent<Renderer>().material.color.a;

    protected static float TextAlpha(string name) => Find<GUIText>(name).material.color.a;
}
