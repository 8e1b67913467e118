/*
 * Acts as a floating switch for the "musicOption" preference. It bobs and tilts on sine waves,
 * shrinks on press and grows back on release, and a release over it flips the stored value between
 * "enabled" and "disabled". Each frame it then shows the on or off sprite that matches the
 * preference, so the display follows the stored value rather than the tap itself.
 */
using UnityEngine;

public class MusicOptionScript_new : MonoBehaviour {

	public float defaultYPos;

	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	private bool gettingSmaller;
	private bool gettingBigger;
	public bool tapped;
	private bool up;
	private bool over;

	SpriteRenderer sr;
	public Sprite on;
	public Sprite off;

	void Start () {
	
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		tapped = false;
		up = false;
		over = false;

		sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame

	void Update () {

		//float animation effect for Switch

		float amp = 1f; //amplitude/speed
		float yMax = 0.1f; //amount of bobbing
		float xOffset = 1f/2f;
		float ampR = 1f;
		float zMax = 4f; //amount of rotation
		// The bob uses phase 0.5 and the tilt uses phase 5.5; the tilt swings ±4 degrees, wider
		// than the 3 or 1.5 used by the other floating buttons.
		float rotOffset = 6f - xOffset;
		
		//Maintains Switch's original x pos, y based on amp, yMax, and xOffset. z pos stays constant
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + xOffset) * amp) * yMax + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + rotOffset) * ampR) * zMax); 

		// Only a release over the switch sets up. The tap is handled and up cleared later in this
		// Update, so each release toggles the option once.
		if(over && up){
			tapped = true;
		}

		if(gettingSmaller){
			if(this.gameObject.transform.localScale.x > minSize){
				this.gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0f);
			}else{
				this.gameObject.transform.localScale = new Vector3(minSize,minSize, 1f);
			}
		}
		if(gettingBigger){
			if(this.gameObject.transform.localScale.x < maxSize){
				this.gameObject.transform.localScale += new Vector3(scaleSpeed, scaleSpeed, 0f);
			}else{
				this.gameObject.transform.localScale = new Vector3(maxSize,maxSize, 1f);
			}
		}

		//option changing

		if(tapped){
			tapped = false;
			up = false;
			if(PlayerPrefs.GetString("musicOption") == "disabled"){
				PlayerPrefs.SetString("musicOption", "enabled");
			}
			else if(PlayerPrefs.GetString("musicOption") == "enabled"){
				PlayerPrefs.SetString("musicOption", "disabled");	
			}
		}

		if(PlayerPrefs.GetString("musicOption") == "enabled"){
			sr.sprite = on;
		}
		else if(PlayerPrefs.GetString("musicOption") == "disabled"){
			sr.sprite = off;
		}

	}

	void OnMouseDown(){
		gettingSmaller = true;
		gettingBigger = false;
	}
	void OnMouseUp(){
		if(over && !tapped){
			up = true;
		}
		gettingBigger = true;
		gettingSmaller = false;
	}
	void OnMouseOver(){
		over = true;
	}
	void OnMouseExit(){
		over = false;
		up = false;
	}
}
