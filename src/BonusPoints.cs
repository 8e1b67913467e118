/*
 * Shows a "+N" bonus label that fades in while the player moves slowly inside the ship trigger,
 * and fades out on exit or death. N counts up for as long as the label is visible. While the
 * player lives, opacity is kept in a field and written to the GUIText color each frame. After
 * death the text's own alpha is lowered instead, and currentExtraPoints resets once that alpha
 * reaches zero.
 */
using UnityEngine;

public class BonusPoints : MonoBehaviour {
	public float opacity;
	public float currentExtraPoints;

	public GameObject character1;
	private PlayerController playerController;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	private float playTimer;
	public GameObject camera;
	private CheckIfDead checkIfDead;
	public GameObject shipTriggerObject;
	private ShipTrigger shipTrigger;
	public GameObject Score;
	private Score scoreScript;

	// Use this for initialization
	void Start () {
		opacity = 0;
		currentExtraPoints = 0;
		playTimer = 0;

		character1 = GameObject.Find ("Character1");
		playerController = character1.GetComponent<PlayerController>();

		camera = GameObject.Find("Main Camera");
		checkIfDead = camera.GetComponent<CheckIfDead>();

		playButton = GameObject.Find ("Play Button");
		playButtonScript = playButton.GetComponent<PlayButtonScript>();

		shipTrigger = shipTriggerObject.GetComponent<ShipTrigger>();

		Score = GameObject.Find ("Score");
		scoreScript = Score.GetComponent<Score>();
	}
	
	// Update is called once per frame
	void Update () {

		if (!checkIfDead.isDead) {
			if (Mathf.Abs (playerController.velocity) < 2 && playButtonScript.isPlaying) {

				// Opacity climbs 0.015 per frame until it is no longer below 0.4, which takes 27
				// steps from zero.
				if (shipTrigger.enter && opacity < 0.4f) {
					opacity += 0.015f;
				}
			} else if (!playButtonScript.isPlaying) {
				opacity = 0;
			}

			if (shipTrigger.exit && opacity > 0) {
				opacity -= 0.015f;
			}

			GetComponent<GUIText>().color = new Color(1, 1, 1, opacity);

		} else if (GetComponent<GUIText>().color.a > 0) {
			GetComponent<GUIText>().color -= new Color(0, 0, 0, 0.01f);
		}
	

		if (GetComponent<GUIText>().color.a > 0 && playButtonScript.isPlaying && shipTrigger.enter) {
			// Adds 0.1 per frame and the label shows the ceiling, so 0.25 displays as +1 and the
			// shown number rises about every ten frames.
			currentExtraPoints += 0.1f;
		} else if (GetComponent<GUIText>().color.a <= 0) {
			currentExtraPoints = 0;
		}

		GetComponent<GUIText>().text = ("+" + Mathf.CeilToInt(currentExtraPoints));
	}
}
