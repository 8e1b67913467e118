/*
 * Counts logo taps in the "logoTaps" preference, but only before play starts and while the player
 * is alive; on replays the logo starts transparent.
 */
using UnityEngine;

public class LogoTapScript : MonoBehaviour {
	public GameObject camera;
	private CheckIfDead checkIfDead;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	// Use this for initialization
	void Start () {
		checkIfDead = camera.GetComponent<CheckIfDead>();
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
		if(PlayerPrefs.GetString("replay") == "true")
		{
			GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0f);
		}
	}
	
	void OnMouseDown() {
		if(playButtonScript.isPlaying == false && checkIfDead.isDead == false)
		{
			// GetInt yields 0 for a missing key, so the first counted tap stores 1.
			PlayerPrefs.SetInt("logoTaps", PlayerPrefs.GetInt("logoTaps") + 1);
		}
	}
}
