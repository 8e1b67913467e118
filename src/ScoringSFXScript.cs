/*
 * Fades a scoring sound in and out. While playing, alive and the ship trigger's enter flag is set,
 * volume rises 0.01 per frame up to about 0.6. Otherwise it falls 0.02 per frame, so a fade from
 * 0.6 to silence takes about 30 frames. Mute follows an exact "disabled" sfxOption every frame.
 */
using UnityEngine;

public class ScoringSFXScript : MonoBehaviour {

    public GameObject camera;
    CheckIfDead checkIfDead;

    public GameObject shipTriggerObject;
    ShipTrigger shipTrigger;

    public GameObject playButton;
    PlayButtonScript playButtonScript;

    // Use this for initialization
    void Start () {

        checkIfDead = camera.GetComponent<CheckIfDead>();

        shipTrigger = shipTriggerObject.GetComponent<ShipTrigger>();

        playButtonScript = playButton.GetComponent<PlayButtonScript>();
    }

    // Update is called once per frame
    void Update () {

        if (PlayerPrefs.GetString("sfxOption") == "disabled")
            GetComponent<AudioSource>().mute = true;
        else
            GetComponent<AudioSource>().mute = false;

        if (playButtonScript.isPlaying == true && checkIfDead.isDead == false && shipTrigger.enter == true)
        {
            if (GetComponent<AudioSource>().volume < 0.6f)
                GetComponent<AudioSource>().volume += 0.01f;
        }
        else
        {
            if (GetComponent<AudioSource>().volume > 0.0f)
                GetComponent<AudioSource>().volume -= 0.02f;
        }

	}
}
