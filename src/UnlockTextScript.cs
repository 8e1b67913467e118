/*
 * Fades a GUIText in by 0.02 alpha per frame while the "BackButton" object's script is not tapped
 * and "removeAds" reads "false". It fades the text out once that button is tapped, until "Fade
 * Plane" is opaque.
 */
using UnityEngine;

public class UnlockTextScript : MonoBehaviour {

	public GameObject fadePlane;
	public GameObject backButton;
	private BackButtonScript backButtonScript;

	void Start () {
		GetComponent<GUIText>().material.color = new Color(1,1,1,0);
		
		fadePlane = GameObject.Find("Fade Plane");
		
		backButton = GameObject.Find("BackButton");
		
		// Start needs objects named "Fade Plane" and "BackButton" to exist in the scene.
		backButtonScript = backButton.GetComponent<BackButtonScript>();
	}
	
	void Update () {
		if(!backButtonScript.tapped && GetComponent<GUIText>().material.color.a < 1 && PlayerPrefs.GetString("removeAds") == "false")
		{
			GetComponent<GUIText>().material.color += new Color(0,0,0,0.02f);
		}
		
		if(backButtonScript.tapped && fadePlane.GetComponent<Renderer>().material.color.a < 1)
		{
			GetComponent<GUIText>().material.color -= new Color(0,0,0,0.02f);
		}
		
		// Fades out while ads are removed, until the text is clear.
		if(GetComponent<GUIText>().material.color.a > 0 && PlayerPrefs.GetString("removeAds") == "true")
		{
			GetComponent<GUIText>().material.color -= new Color(0,0,0,0.02f);
		}
	}
}
