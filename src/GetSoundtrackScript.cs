/*
 * Animates a button that bobs and tilts on sine waves and, when a press is released over it, opens
 * a stored web address with Application.OpenURL. A press shrinks it toward minSize and a release
 * grows it toward maxSize at scaleSpeed per frame. Those three values are public and are not
 * assigned in this class.
 */
using UnityEngine;

public class GetSoundtrackScript : MonoBehaviour {

	public Sprite getSoundtrackSprite;
	public Sprite getSoundtrackSpriteAndroid;

	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultYPos;

	private bool gettingSmaller;
	private bool gettingBigger;
	private bool up;
	private bool over;

	private string musicURL;

	void Start () {
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		up = false;
		over = false;

		musicURL = "https://open.spotify.com/album/SOUNDTRACK_ALBUM_ID";

		// The Android sprite is applied unconditionally, replacing whatever sprite the renderer
		// had.
		GetComponent<SpriteRenderer>().sprite = getSoundtrackSpriteAndroid; 

	}
	
	// Update is called once per frame

	void Update () {

		//float effect

		float amp = 1f; //amplitude/speed
		float yMax = 0.1f; //amount of bobbing
		float xOffset = 1f/2f;
		float ampR = 1f;
		float zMax = 3f; //amount of rotation
		// The bob uses phase 0.5 and the tilt uses 6 - 0.5 = 5.5; y moves ±0.1 around the start
		// height and the rotation swings ±3 degrees.
		float rotOffset = 6f - xOffset;
		
		//Maintains the button's original x pos, y based on amp, yMax, and xOffset. z pos stays constant
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + xOffset) * amp) * yMax + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + rotOffset) * ampR) * zMax); 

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
	/// The address opens at once on release, but only if the pointer is still over the collider;
	/// otherwise the press is simply undone by growing back.
	/// </summary>
	void OnMouseUp(){
		if(over){
			up = true;
			Application.OpenURL(musicURL);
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
