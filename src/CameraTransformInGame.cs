/*
 * Drives the in-game camera. It applies a slow sine roll after play starts and a matching roll on
 * a lens flare. It zooms in while the slow player sits in the ship trigger, zooms back out on
 * exit, and unrolls after death. Roll time is measured from the first frame isPlaying is seen,
 * which is captured once in startTimer. Zoom limits come from the PlayerPrefs camera size values,
 * and each zoom step also shifts the camera 0.006 on y.
 */
using UnityEngine;

public class CameraTransformInGame : MonoBehaviour {
	public Camera camera;
	public GameObject character1;
	private PlayerController playerController;
	private CheckIfDead checkIfDead;

	public GameObject playButton;
	private PlayButtonScript playButtonScript;

	public GameObject shipTriggerObject;
	private ShipTrigger shipTrigger;

	public GameObject lensFlare;
	private float startTimer;
	private bool useStartTimer;


	// Use this for initialization
	void Start () {
		character1 = GameObject.Find ("Character1");
		playerController = character1.GetComponent<PlayerController>();

		playButtonScript = playButton.GetComponent<PlayButtonScript>();

		shipTrigger = shipTriggerObject.GetComponent<ShipTrigger>();

		checkIfDead = camera.GetComponent<CheckIfDead>();

		useStartTimer = true;
	}
	
	// Update is called once per frame
	void Update () {

		//ROTATE CAMERA
		float frequency = 0.5f;
		float rotationDegrees = 2.5f;

		if (useStartTimer && playButtonScript.isPlaying) {
			startTimer = Time.timeSinceLevelLoad;
			useStartTimer = false;
		}

		if (playButtonScript.isPlaying && !checkIfDead.isDead) {
			transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,Mathf.Sin((Time.timeSinceLevelLoad - startTimer) * frequency) * rotationDegrees);
		}

		// cos(x − π/2) equals sin(x), so the flare follows the same roll curve as the camera. It
		// keeps updating after death, when the camera roll has stopped.
		lensFlare.transform.eulerAngles = new Vector3(lensFlare.transform.eulerAngles.x,lensFlare.transform.eulerAngles.y,Mathf.Cos((Time.timeSinceLevelLoad - startTimer) * frequency - Mathf.PI/2) * rotationDegrees);
		//ROTATE END

		if (Mathf.Abs(playerController.velocity) < 2 && playButtonScript.isPlaying && !checkIfDead.isDead && shipTrigger.enter) {
			if (camera.orthographicSize > PlayerPrefs.GetFloat("cameraSize") * 0.625f) {
				camera.orthographicSize -= 0.015f;
				camera.transform.position -= new Vector3(0, 0.006f, 0);
			}
		}

		if (shipTrigger.exit) {
			if (camera.orthographicSize < PlayerPrefs.GetFloat("cameraSize") * PlayerPrefs.GetFloat("cameraSizePercentOnZoom")) {
				camera.orthographicSize += 0.015f;
				camera.transform.position += new Vector3(0, 0.006f, 0);
			}
		}

		// eulerAngles.z reads in the 0–360 range, so a small roll the other way shows above 300.
		// Angles below 300 step down toward 0, and those above step up toward 360, by 0.03 degrees
		// per frame.
		if (checkIfDead.isDead) {
			if (transform.eulerAngles.z > 0) {
				if (transform.eulerAngles.z > 0 && transform.eulerAngles.z < 300) {
					transform.eulerAngles -= new Vector3(0,0,0.03f);
				} else if (transform.eulerAngles.z > 300) {
					transform.eulerAngles += new Vector3(0,0,0.03f);
				}
			}
		}
	}
}
