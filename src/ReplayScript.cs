using UnityEngine;

public class ReplayScript : MonoBehaviour {

    public GameObject playButton;
    PlayButtonScript playButtonScript;

    // Use this for initialization
    void Start ()
    {
        // This decides the initial play state on a replay, and PlayButtonScript.Start leaves it
        // unchanged when replay is "true".
        playButtonScript = playButton.GetComponent<PlayButtonScript>();

        //start replays
        if (PlayerPrefs.GetString("replay") == "true")
            playButtonScript.isPlaying = true;
        else
            playButtonScript.isPlaying = false;

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
