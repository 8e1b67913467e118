/*
 * Shows the score as text, raised one unit on y while the player is alive and at its scene
 * position after death.
 */
using UnityEngine;

public class FinalScore : MonoBehaviour {
	public GameObject camera;
	private CheckIfDead checkIfDead;
	public GameObject theScore;
	private Score scoreScript;
	private float x, y, z;

	// Use this for initialization
	void Start () {
		camera = GameObject.Find("Main Camera");
		checkIfDead = camera.GetComponent<CheckIfDead>();

		scoreScript = theScore.GetComponent<Score>();

		x = transform.position.x;
		y = transform.position.y;
		z = transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
		if (checkIfDead.isDead) {
			transform.position = new Vector3(x, y, z);
		} else {
			transform.position = new Vector3(x, y+1, z);
		}
	}

	void OnGUI() {
		// The text is rewritten only on even frame numbers, so it can lag the score by one frame.
		if (Time.frameCount % 2 == 0) {
			GetComponent<GUIText>().text = ("" + scoreScript.score);
		}
	}
}
