/*
 * After death, sets the score text to maxFontSize and makes it fully transparent. After the first
 * frame the size is no longer below maxFontSize, so later frames leave the color alone.
 */
using UnityEngine;

public class CameraZoom2 : MonoBehaviour {
	private CheckIfDead checkIfDead;
	public int maxFontSize;
	public GameObject theScore;
	private Score score;

	// Use this for initialization
	void Start () {
		checkIfDead = gameObject.GetComponent<CheckIfDead>();

		theScore = GameObject.Find ("Score");
		score = theScore.GetComponent<Score>();
	}
	
	// Update is called once per frame
	void Update () {
		if (checkIfDead.isDead && score.GetComponent<GUIText>().fontSize < maxFontSize) {
			score.GetComponent<GUIText>().color = new Color(1,1,1,0);
			score.GetComponent<GUIText>().fontSize = maxFontSize;
		}
	}
}
