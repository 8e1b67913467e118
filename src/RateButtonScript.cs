/*
 * Animates a button that bobs, tilts and squashes on press, then grows back on release. A release
 * while the pointer is still over the collider sets up, and the next Update raises the public
 * tapped flag. Only leaving the collider clears up, and tapped is never reset here, so once raised
 * it stays true for other code to read.
 */
using UnityEngine;

public class RateButtonScript : MonoBehaviour {

	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultYPos;

	private bool gettingSmaller;
	private bool gettingBigger;
	public bool tapped;
	private bool up;
	private bool over;

	
	void Start () {
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		tapped = false;
		up = false;
		over = false;
		
	}
	
	// Update is called once per frame

	void Update () {

		//float animation effect

		float amp = 1f; //amplitude/speed
		float yMax = 0.1f; //amount of bobbing
		float xOffset = 4f;
		float ampR = 1f;
		float zMax = 1.5f; //amount of rotation
		// The bob uses phase 4 and the tilt uses 6 - 4 = 2; the rotation swings ±1.5 degrees, half
		// the theme buttons' tilt.
		float rotOffset = 6f - xOffset;
		
		//Maintains the button's original x pos, y based on amp, yMax, and xOffset. z pos stays constant
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + xOffset) * amp) * yMax + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + rotOffset) * ampR) * zMax); 

		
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
	}

	void OnMouseDown(){
		gettingSmaller = true;
		gettingBigger = false;
	}
	/// <summary>
	/// Unity delivers the release even when the pointer is off the collider, so only over decides
	/// whether it counts.
	/// </summary>
	void OnMouseUp(){
		if(over){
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
