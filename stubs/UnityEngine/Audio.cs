// Stand-in for the Unity engine: audio. Nothing is heard; a sound played at a point is printed as a
// host call, and a source keeps its clip, volume and mute for the host to show.
namespace UnityEngine
{
    /// <summary>Blank sound: a clip is only its name.</summary>
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        float level = 1;
        public AudioClip clip;
        public bool mute;
        public bool isPlaying;

        /// <summary>Kept within 0..1.</summary>
        public float volume
        {
            get => level;
            set => level = value < 0 ? 0 : value > 1 ? 1 : value;
        }

        public void Play() => isPlaying = true;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
            Engine.Log($"sound {clip?.name ?? "(none)"} at {position}");
    }
}
