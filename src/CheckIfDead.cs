/*
 * Recomputes isDead every frame, setting it true when either player controller reports dead, and
 * other scripts read this shared flag. The death clip plays at most once per instance, because
 * playDeathClip is cleared after the first play and never set again.
 */
using UnityEngine;

public class CheckIfDead : MonoBehaviour {
	public bool isDead;
	public GameObject player1;
	public GameObject player2;
	private PlayerController player1Controller;
	private PlayerController player2Controller;

	//sound
	public AudioClip death;
	public bool playDeathClip;
	
	// Use this for initialization
	void Start () {
		playDeathClip = true;

		player1Controller = player1.GetComponent<PlayerController>();
		player2Controller = player2.GetComponent<PlayerController>();
	}
	
	// Update is called once per frame
	void Update () {
		if (player1Controller.dead || player2Controller.dead) {
			isDead = true;
		} else {
			isDead = false;
		}

		//sfx
		if (playDeathClip && isDead && PlayerPrefs.GetString("sfxOption") == "enabled") {
			AudioSource.PlayClipAtPoint(death, new Vector3(0,0,-10));
			playDeathClip = false;
		}
	}
}
