/*
 * Fades a full-screen plane out at scene start. The plane starts at z −8 and loses 0.02 alpha per
 * frame while nobody is dead and none of the about, help or options buttons has been tapped. Once
 * it is transparent it moves to z 2. A tap on any of those buttons halts this fade-out.
 */
using UnityEngine;

public class FadeScript : MonoBehaviour {

	public GameObject camera;
	private CheckIfDead checkIfDead;

	public GameObject aboutButton;
	private AboutButtonScript aboutButtonScript;

	public GameObject helpButton;
	private HelpButtonScript helpButtonScript;
	
	public GameObject optionsButton;
	private OptionsButtonScript optionsButtonScript;

	// Use this for initialization
	void Start () {
		gameObject.transform.position = new Vector3(0,0,-8);

		camera = GameObject.Find("Main Camera");
		checkIfDead = camera.GetComponent<CheckIfDead>();

		aboutButton = GameObject.Find ("AboutButton");
		aboutButtonScript = aboutButton.GetComponent<AboutButtonScript>();

		helpButton = GameObject.Find ("HelpButton");
		helpButtonScript = helpButton.GetComponent<HelpButtonScript>();

		optionsButton = GameObject.Find ("OptionsButton");
		optionsButtonScript = optionsButton.GetComponent<OptionsButtonScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if (!checkIfDead.isDead && GetComponent<Renderer>().material.color.a > 0
		    && !aboutButtonScript.tapped && !helpButtonScript.tapped && !optionsButtonScript.tapped) {
			GetComponent<Renderer>().material.color -= new Color(0, 0, 0, 0.02f);
		}
		// Both checks run in the same frame, so the frame in which alpha reaches 0 also moves the
		// plane back.
		if (!checkIfDead.isDead && GetComponent<Renderer>().material.color.a <= 0
		           && !aboutButtonScript.tapped && !helpButtonScript.tapped && !optionsButtonScript.tapped) {
			gameObject.transform.position = new Vector3(0,0,2);
		}
	}
}
