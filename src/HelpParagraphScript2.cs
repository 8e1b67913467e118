/*
 * Shows fixed help text on a GUIText whose alpha starts at 0 and rises 0.02 per frame to full
 * while the back button is untapped. After a tap it falls at the same rate until the fade plane is
 * opaque. Update reads the back button found by name in Start on every frame.
 */
using UnityEngine;

public class HelpParagraphScript2 : MonoBehaviour {
	public GameObject fadePlane;
	public GameObject backButton;
	private BackButtonScript backButtonScript;
	// Use this for initialization
	void Start () {
		GetComponent<GUIText>().material.color = new Color(1f, 1f, 1f, 0f);
		GetComponent<GUIText>().text = "In Symmetrica, you control two\nships at once. Hold and release\nto steer them.\n\nSurvive as long as you can.\n\nYou get bonus points whenever\nthe ships' paths cross.";
		fadePlane = GameObject.Find("Fade Plane");
		backButton = GameObject.Find ("BackButton");
		backButtonScript = backButton.GetComponent<BackButtonScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(backButtonScript.tapped == false && GetComponent<GUIText>().material.color.a < 1f)
		{
			GetComponent<GUIText>().material.color += new Color(0f, 0f, 0f, 0.02f);
		}
		if(backButtonScript.tapped == true && fadePlane.GetComponent<Renderer>().material.color.a < 1f)
		{
			GetComponent<GUIText>().material.color -= new Color(0f, 0f, 0f, 0.02f);
		}
	}
}
