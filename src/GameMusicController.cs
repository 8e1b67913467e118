/*
 * Fades the gameplay music in to 0.75 volume at 0.02 per frame once play starts, which takes about
 * 38 frames. It fades the music out after either player dies. Here isDead latches: once set it is
 * never cleared, unlike the flag CheckIfDead recomputes every frame.
 */
using UnityEngine;

public class GameMusicController : MonoBehaviour {
	private bool isDead;
	public GameObject musicObject;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	public GameObject player1;
	private PlayerController player1Controller;
	public GameObject player2;
	private PlayerController player2Controller;

	// Use this for initialization
	void Start () {
		isDead = false;

		musicObject = GameObject.Find("GameplayMusic");
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
		player1Controller = player1.GetComponent<PlayerController>();
		player2Controller = player2.GetComponent<PlayerController>();
	}
	
	// Update is called once per frame
	void Update () {
		if (player1Controller.dead || player2Controller.dead) {
			isDead = true;
		}

		if (playButtonScript.isPlaying && !isDead && musicObject.GetComponent<AudioSource>().volume < 0.75f) {
			musicObject.GetComponent<AudioSource>().volume += 0.02f;
		} else if (isDead && musicObject.GetComponent<AudioSource>().volume > 0) {
			musicObject.GetComponent<AudioSource>().volume -= 0.02f;
		}
	}
}
