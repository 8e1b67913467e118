using UnityEngine;

/// <summary>
/// Fades the menu music down while the play button reports play has started, and back up to 0.75 in
/// the menu only while the player is not dead.
/// </summary>
public class MenuMusicController : MonoBehaviour
{
    private bool destroyed;
    public GameObject musicObject;
    public GameObject camera;
    private CheckIfDead checkIfDead;
    public GameObject playButton;
    private PlayButtonScript playButtonScript;

    private void Start()
    {
        destroyed = false;
        musicObject = GameObject.Find("Main Menu Music");
        camera = GameObject.Find("Main Camera");
        // Start assumes objects named "Main Camera" and "Play Button" exist in the scene; a
        // missing one leaves these references null.
        checkIfDead = camera.GetComponent<CheckIfDead>();
        playButton = GameObject.Find("Play Button");
        playButtonScript = playButton.GetComponent<PlayButtonScript>();
    }

    /// <summary>
    /// At 0.02 per frame a full fade from 0.75 takes about 38 frames, so its duration depends on
    /// frame rate.
    /// </summary>
    private void Update()
    {
        // Fade in or out from Main Menu to Game state
        if (playButtonScript.isPlaying && musicObject.GetComponent<AudioSource>().volume > 0)
            musicObject.GetComponent<AudioSource>().volume -= 0.02f;
        else if (!playButtonScript.isPlaying && !checkIfDead.isDead && musicObject.GetComponent<AudioSource>().volume < 0.75f)
            musicObject.GetComponent<AudioSource>().volume += 0.02f;

        // Make it so the music only plays in main menu if you are not dead
    }
}
