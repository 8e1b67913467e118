/*
 * Animates a button that floats on phase-shifted sine waves. It shrinks toward minSize on press
 * and grows back to maxSize on release at scaleSpeed per frame. A release over the collider stores
 * Time.frameCount, and tapped becomes true only during the Update of the following frame, after
 * which up and over are cleared. Every other frame writes tapped as false.
 */
using UnityEngine;

public class RestoreButtonScript : MonoBehaviour {

	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultYPos;

	private bool gettingSmaller;
	private bool gettingBigger;
	public bool tapped;
	private bool up;
	private bool over;
	public int frameOnUp;

	void Start () {
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		tapped = false;
		up = false;
		over = false;
		frameOnUp = -2;
	}
	
	// Update is called once per frame

	void Update () {

		//float effect

		float amp = 1f; //amplitude/speed
		float yMax = 0.1f; //amount of bobbing
		float xOffset = 4f;
		float ampR = 1f;
		float zMax = 3f; //amount of rotation
		// The bob uses phase 4 and the tilt uses phase 2; y moves ±0.1 and the rotation swings ±3
		// degrees.
		float rotOffset = 6f - xOffset;
		
		//Maintains the button's original x pos, y based on amp, yMax, and xOffset. z pos stays constant
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + xOffset) * amp) * yMax + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + rotOffset) * ampR) * zMax); 

		// For example, a release in frame 50 stores 50, so the check passes only at frame 51;
		// earlier or later Updates leave tapped false.
		if(up && over && Time.frameCount == frameOnUp+ 1){
			up = false;
			over = false;
			tapped = true;
		}
		else{
			tapped = false;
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
	void OnMouseUp(){
		if(over){
			up = true;
			frameOnUp = Time.frameCount;	
		}
		gettingBigger = true;
		gettingSmaller = false;
	}
	void OnMouseOver(){
		over = true;
	}
	/// <summary>
	/// Leaving the collider drops any recorded release, so returning later cannot trigger it.
	/// </summary>
	void OnMouseExit(){
		over = false;
		up = false;
	}
}
