/*
 * Fades an AudioSource in while Fire1 is held during play and the player is alive, and fades it
 * out otherwise. The mute flag follows the sfx preference every frame.
 */
using UnityEngine;

public class WhooshSFXScript : MonoBehaviour
{
	//access to other scripts
	public GameObject camera;

	private CheckIfDead checkIfDead;

	public GameObject playButton;

	private PlayButtonScript playButtonScript;



	// Use this for initialization
	void Start ()
	{
		checkIfDead = camera.GetComponent<CheckIfDead>();

		playButtonScript = playButton.GetComponent<PlayButtonScript>();
	}
	
	// Update is called once per frame
	void Update ()
	{	
		//toggle volume on/off
		if (PlayerPrefs.GetString("sfxOption") == "disabled") {
			this.GetComponent<AudioSource>().mute = true;
		}
		
		else {
			this.GetComponent<AudioSource>().mute = false;
		}

		if(playButtonScript.isPlaying && !checkIfDead.isDead && Input.GetButton("Fire1")) {
			if(this.GetComponent<AudioSource>().volume < 1.0f) {
				// At 0.04 per frame, a full fade takes 25 frames, and Unity clamps volume to 0–1.
				this.GetComponent<AudioSource>().volume += 0.04f;
			}
		}
		else {
			if(this.GetComponent<AudioSource>().volume > 0.0f) {
				this.GetComponent<AudioSource>().volume -= 0.04f;
			}
		}
	}
}
