/*
 * Toggles the "musicOption" preference between "enabled" and "disabled" when its button is tapped.
 * It bobs the button vertically and animates a separate fill object's scale on press and release.
 * Every frame it then sets the fill's z position from the preference, -6 when enabled and 1 when
 * disabled, so the display follows the stored value even if something else changes it.
 */
using UnityEngine;

public class MusicOptionScript : MonoBehaviour {

	public float defaultYPos;

	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	private bool gettingSmaller;
	private bool gettingBigger;
	public bool tapped;
	private bool up;
	private bool over;

	public GameObject fill;

	void Start () {
	
		defaultYPos = transform.position.y;
		// The fill starts at maxSize, so scaleSpeed, minSize and maxSize must already hold values;
		// this class never assigns them.
		fill.gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1f);
	}
	
	// Update is called once per frame

	void Update () {

		//float animation effect

		float amp = 1f; //amplitude/speed
		float yMax = 0.1f; //amount of bobbing
		float xOffset = 1f/2f;
		
		//Maintains the button's original x pos, y based on amp, yMax, and xOffset. z pos stays constant
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + xOffset) * amp) * yMax + defaultYPos, transform.position.z);

		// A release over the button sets up. The tap is consumed later in this same Update, which
		// resets up, so one release toggles the option once.
		if(over && up){
			tapped = true;
		}

		if(gettingSmaller){
			if(fill.gameObject.transform.localScale.x > minSize){
				fill.gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0f);
			}else{
				fill.gameObject.transform.localScale = new Vector3(minSize,minSize, 1f);
			}
		}
		if(gettingBigger){
			if(fill.gameObject.transform.localScale.x < maxSize){
				fill.gameObject.transform.localScale += new Vector3(scaleSpeed, scaleSpeed, 0f);
			}else{
				fill.gameObject.transform.localScale = new Vector3(maxSize,maxSize, 1f);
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
			fill.transform.position = new Vector3(fill.transform.position.x, fill.transform.position.y, -6f);
		}
		else if(PlayerPrefs.GetString("musicOption") == "disabled"){
			fill.transform.position = new Vector3(fill.transform.position.x, fill.transform.position.y, 1f);
			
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
