/*
 * During live play, zooms the camera in by 0.045 per frame and lowers it by 0.015 until its size
 * reaches cameraSize × cameraSizePercentOnZoom. Then dynamicCamera goes false and is never set
 * true again, so this zoom runs only once.
 */
using UnityEngine;

public class CameraZoom1 : MonoBehaviour {
	public bool dynamicCamera;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	private CheckIfDead checkIfDead;

	// Use this for initialization
	void Start () {
		dynamicCamera = true;

		playButtonScript = playButton.GetComponent<PlayButtonScript>();
		checkIfDead = gameObject.GetComponent<CheckIfDead>();
	}
	
	// Update is called once per frame
	void Update () {
		if (playButtonScript.isPlaying && !checkIfDead.isDead) {
			if (dynamicCamera && GetComponent<Camera>().orthographicSize > PlayerPrefs.GetFloat("cameraSize") * PlayerPrefs.GetFloat("cameraSizePercentOnZoom")) {
				GetComponent<Camera>().orthographicSize -= 0.045f;

				GetComponent<Camera>().transform.position -= new Vector3(0,0.015f,0);
			} else {
				dynamicCamera = false;
			}
		}
	}
}
