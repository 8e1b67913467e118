// Stand-in for the Unity engine: screen, input, time, application, the platform's sign-in and
// leaderboard service, and what the game asks of its host, each printed as one line of the log.
using System;

namespace UnityEngine
{
    /// <summary>The screen's size in pixels; the host sets it.</summary>
    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    /// <summary>"Fire1" is a touch anywhere: true while the host holds the pointer pressed.</summary>
    public static class Input
    {
        public static bool GetButton(string buttonName) => buttonName == "Fire1" && Engine.pressed;
    }

    /// <summary>Time at a fixed 60 frames a second.</summary>
    public static class Time
    {
        public const float deltaTime = 1f / 60f;
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        /// <summary>Loads the named level at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.Log("load level " + name);
            Engine.pendingLevel = name;
        }

        public static void OpenURL(string url) => Engine.Log("open URL " + url);
    }

    /// <summary>Stand-in for the platform's sign-in and leaderboard service: the local user signs in
    /// at once (unless the host or a test sets SignInSucceeds false), and the leaderboard is a line.</summary>
    public static class Social
    {
        public static bool SignInSucceeds = true;
        public static readonly LocalUser localUser = new LocalUser();

        public static void ShowLeaderboardUI() => Engine.Log("show leaderboard");

        public class LocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                Engine.Log(SignInSucceeds ? "local user signed in" : "local user sign-in failed");
                callback(SignInSucceeds);
            }
        }
    }
}
