/*
 * Keeps the stored "highScore" preference current and shows it on a GUIText. Any frame where the
 * live score is higher overwrites the stored value and marks a new best. Preferences are saved to
 * disk once, on the first dead frame that has a new best. While alive the text is held invisible;
 * otherwise it fades in 0.01 per frame once the score text reaches the camera's maximum font size
 * and neither end-of-run button is tapped.
 */
using UnityEngine;

public class HighScoreScript : MonoBehaviour {
	public bool saveGame;
	public bool newBest;
	public GameObject theScore;
	private Score scoreScript;
	public GameObject camera;
	private CheckIfDead checkIfDead;
	private CameraZoom2 cameraZoom2;
	public GameObject menuButton;
	private MenuButtonScript menuButtonScript;
	public GameObject replayButton;
	private MenuButtonScript replayButtonScript;
	// Use this for initialization
	void Start () {
		saveGame = true;
		newBest = false;
		GetComponent<GUIText>().material.color = new Color(1f, 1f, 1f, 0f);
		scoreScript = theScore.GetComponent<Score>();
		checkIfDead = camera.GetComponent<CheckIfDead>();
		cameraZoom2 = camera.GetComponent<CameraZoom2>();
		menuButtonScript = menuButton.GetComponent<MenuButtonScript>();
		replayButtonScript = replayButton.GetComponent<MenuButtonScript>();
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing here clears newBest, so once set it stays true for the rest of the run.
		if(scoreScript.score > PlayerPrefs.GetInt("highScore"))
		{
			newBest = true;
			PlayerPrefs.SetInt("highScore", scoreScript.score);
		}
		if(newBest == true && checkIfDead.isDead == true && saveGame == true)
		{
			PlayerPrefs.Save();
			saveGame = false;
		}
		if(newBest == true)
		{
			GetComponent<GUIText>().text = "New best!";
		}
		else
		{
			GetComponent<GUIText>().text = "Best: " + PlayerPrefs.GetInt("highScore");
		}
		
		if(checkIfDead.isDead == false)
		{
			GetComponent<GUIText>().material.color = new Color(1f, 1f, 1f, 0f);
		}
		if(menuButtonScript.tapped == false && replayButtonScript.tapped == false &&
		theScore.GetComponent<GUIText>().fontSize == cameraZoom2.maxFontSize && GetComponent<GUIText>().material.color.a < 1f)
		{
			GetComponent<GUIText>().material.color += new Color(0f, 0f, 0f, 0.01f);
		}
	}
}
