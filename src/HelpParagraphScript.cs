/*
 * Draws a fixed help paragraph through immediate-mode GUI and fades its text. While the back
 * button is untapped, the alpha rises 0.005 per frame up to one half. After a tap it falls 0.02
 * per frame until the fade plane is opaque.
 */
using UnityEngine;

public class HelpParagraphScript : MonoBehaviour {
	public GUIStyle theStyle;
	public string helpParagraph;
	public GameObject fadePlane;
	public GameObject backButton;
	private BackButtonScript backButtonScript;
	// Use this for initialization
	void Start () {
		theStyle.normal.textColor = new Color(1f, 1f, 1f, 0f);
		helpParagraph = "In Symmetrica, you control two ships at once.\n\nTap, hold, and release to steer them away from danger.\n\nThe longer you survive, the higher your score gets!\n\nYou get bonus points whenever both ships line up in the middle.\n\nGood luck!";
		fadePlane = GameObject.Find("Fade Plane");
		backButton = GameObject.Find ("BackButton");
		backButtonScript = backButton.GetComponent<BackButtonScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(backButtonScript.tapped == false && theStyle.normal.textColor.a < 0.5f)
		{
			theStyle.normal.textColor += new Color(0f, 0f, 0f, 0.005f);
		}
		if(backButtonScript.tapped == true && fadePlane.GetComponent<Renderer>().material.color.a < 1f)
		{
			theStyle.normal.textColor -= new Color(0f, 0f, 0f, 0.02f);
		}
	}
	void OnGUI () {
		// Integer division truncates before the multiply: a width of 1000 gives 125 * 5 = 625
		// pixels.
		float labelWidth = Screen.width / 8*5;
		GUI.Label(new Rect(Screen.width/5,Screen.height/15,labelWidth,200), helpParagraph, theStyle);
	}
}
