/*
 * Makes a menu button bob and rock on sine waves, shrink while pressed and grow back on release.
 * Once a release happens while the pointer is over it, the button fades a shared plane to opaque,
 * saves preferences and loads the "Main" scene. The mouse callbacks only set flags, and Update
 * reads them each frame. So tapped latches true and stays true until the scene changes.
 */
using UnityEngine;

public class BackButtonScript : MonoBehaviour {
	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultYPos;

	private bool gettingSmaller = false;
	private bool gettingBigger = false;

	public bool tapped = false;
	private bool up = false;
	private bool over = false;

	public GameObject fadePlane;

	//sound
	public AudioClip menuTap;
	public bool playSFX;

	void Start (){
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		tapped = false;
		up = false;
		over = false;
		playSFX = true;

		fadePlane = GameObject.Find("Fade Plane");
	}

	void Update () {
		float bounceSpeed = 1;
		float bounceHeight = 0.1f;
		float offset = 0; 
		float frequency = 1;
		float rotationDegrees = 3.5f;
		// With offset 0 this is 6, so the rocking curve runs 6 seconds ahead of the bobbing curve.
		float rotOffset = 6 - offset / 2;

		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + offset) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,Mathf.Sin((Time.timeSinceLevelLoad + rotOffset) * frequency) * rotationDegrees);

		// up is set only when the release happens while over is true, and OnMouseExit clears both,
		// so releasing after dragging off the button does not count as a tap.
		if (over && up) {
			tapped = true;
		}

		if (gettingSmaller) {
			if (gameObject.transform.localScale.x > minSize) {
				gameObject.transform.localScale -= new Vector3 (scaleSpeed, scaleSpeed, 0);
			} else {
				gameObject.transform.localScale = new Vector3 (minSize, minSize, 1);
			}
		}
		if (gettingBigger) {
			if (gameObject.transform.localScale.x < maxSize) {
				gameObject.transform.localScale += new Vector3 (scaleSpeed, scaleSpeed, 0);
			} else {
				gameObject.transform.localScale = new Vector3 (maxSize, maxSize, 1);
			}
		}

		// Alpha rises 0.02 per frame, so from 0 it takes about 50 frames before the else branch
		// saves and loads the scene.
		if (tapped && fadePlane.GetComponent<Renderer>().material.color.a < 1) {
			fadePlane.transform.position = new Vector3(0,0,-8);
			fadePlane.GetComponent<Renderer>().material.color += new Color(0,0,0,0.02f);
		} else if (tapped) {
			PlayerPrefs.Save();
			Application.LoadLevel("Main");
		}

		//sfx
		if (playSFX && tapped && PlayerPrefs.GetString("sfxOption") == "enabled") {
			AudioSource.PlayClipAtPoint(menuTap, new Vector3(0,0,-10));
			playSFX = false;
		}
	}

	void OnMouseDown() {
		gettingSmaller = true;
		gettingBigger = false;
	}
	void OnMouseUp() {
		if (over) {
			up = true;
		}
		gettingBigger = true;
		gettingSmaller = false;
	}
	void OnMouseOver() {
		over = true;
	}
	void OnMouseExit() {
		over = false;
		up = false;
	}
}
