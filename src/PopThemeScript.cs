/*
 * Controls one theme-selection button. It floats on sine waves, shows at 0.25 alpha while
 * "removeAds" is "false", and uses the bigger size range when the "theme" preference equals its
 * own theme string. Mouse handlers act only when "removeAds" is "true". Releasing over the button
 * stores the frame and, when "sfxOption" is "enabled", plays one of four random clips at a fixed
 * point. One frame later Update registers the tap, saves this theme, and clears the other four
 * theme buttons' animation flags so they return to their idle size.
 */
using UnityEngine;

public class PopThemeScript : MonoBehaviour {

	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultYPos;
	public bool gettingSmaller;
	public bool gettingBigger;
	public bool tapped;
	private bool up;
	private bool over;
	public int frameOnUp;

	public AudioClip menuTap_1;
	public AudioClip menuTap_2;
	public AudioClip menuTap_3;
	public AudioClip menuTap_4;
	public int randomSFXNum;

	public string theme = "pop";

	public GameObject classicTheme;
	private ClassicThemeScript classicThemeScript;
	public GameObject summerTheme;
	private SummerThemeScript summerThemeScript;
	public GameObject dawnTheme;
	private DawnThemeScript dawnThemeScript;
	public GameObject snowTheme;
	private SnowThemeScript snowThemeScript;

	void Start () {
		scaleSpeed = .01f;
		minSize = .1f;
		if(PlayerPrefs.GetString("theme").Equals(theme)){
			maxSize = .225f;
		}
		else{
			maxSize = .15f;
		}
		transform.localScale = new Vector3(maxSize, maxSize, transform.localScale.z);
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		tapped = false;
		up = false;
		over = false;
		// A value of -2 puts frameOnUp + 1 at -1, a frame count that never occurs, so no tap is
		// seen before a real release.
		frameOnUp = -2;

		classicThemeScript = classicTheme.GetComponent<ClassicThemeScript>();
		summerThemeScript = summerTheme.GetComponent<SummerThemeScript>();
		dawnThemeScript = dawnTheme.GetComponent<DawnThemeScript>();
		snowThemeScript = snowTheme.GetComponent<SnowThemeScript>();
	}
	
	// Update is called once per frame

	void Update () {

		//TITLE FLOAT EFFECT

		float amp = 1f; //amplitude/speed
		float yMax = 0.1f; //amount of bobbing
		float xOffset = 4.5f;
		float ampR = 1f;
		float zMax = 3f; //amount of rotation
		// The bob uses phase 4.5 and the tilt uses 6 - 4.5 = 1.5; height swings ±0.1 around
		// defaultYPos and the tilt ±3 degrees.
		float rotOffset = 6f - xOffset;
		
		//Maintains the button's original x pos, y based on amp, yMax, and xOffset. z pos stays constant
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + xOffset) * amp) * yMax + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + rotOffset) * ampR) * zMax);     

		//dim the theme button until ads are removed
		
		if(PlayerPrefs.GetString("removeAds") == "false"){
			GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, .25f);
		}
		else{
			GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 1f);
		}

		// This is checked every frame, so when another button saves its theme, this one drops from
		// the 0.15 to 0.225 range to 0.1 to 0.15.
		if(PlayerPrefs.GetString("theme").Equals(theme)){
			maxSize = .225f;
			minSize = .15f;
		}
		else{
			maxSize = .15f;
			minSize = .1f;
		}

		// This passes only in the Update exactly one frame after the release recorded by
		// OnMouseUp; clearing up and over makes the tap fire once.
		if(up && over && Time.frameCount == frameOnUp+ 1){
			up = false;
			over = false;
			tapped = true;
		}
		else{
			tapped = false;
		}

		// The other buttons lose their flags, but this one keeps gettingBigger from the release
		// and grows at 0.01 per frame to 0.225.
		if(tapped){
			PlayerPrefs.SetString("theme", theme);

			classicThemeScript.gettingSmaller = false;
			classicThemeScript.gettingBigger = false;
			summerThemeScript.gettingSmaller = false;
			summerThemeScript.gettingBigger = false;
			dawnThemeScript.gettingSmaller = false;
			dawnThemeScript.gettingBigger = false;
			snowThemeScript.gettingSmaller = false;
			snowThemeScript.gettingBigger = false;
			
		}



		//TITLE BUTTON ANIMATIONS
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
		// When neither flag is set, the button shrinks toward maxSize or snaps to it. A newly
		// unselected button at 0.225 loses 0.01 per frame down to 0.145 over eight steps, then
		// snaps to 0.15.
		if(gettingBigger == false && gettingSmaller == false){
			if(this.gameObject.transform.localScale.x > maxSize){
				this.gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0f);
			}else{
				this.gameObject.transform.localScale = new Vector3(maxSize,maxSize, 1f);
			}
		}
	}

	void OnMouseDown(){
		if(PlayerPrefs.GetString("removeAds") == "true"){
			gettingSmaller = true;
			gettingBigger = false;
		}

	}
	/// <summary>
	/// The release arrives even when the pointer is no longer over the collider, so only a release
	/// with over set records the frame and plays a sound.
	/// </summary>
	void OnMouseUp(){
		if(PlayerPrefs.GetString("removeAds") == "true"){
			if(over){
				up = true;
				frameOnUp = Time.frameCount;	
			}
			gettingBigger = true;
			gettingSmaller = false;

			
			// The integer overload excludes 5, so the value is 1 to 4 and matches one clip.
			randomSFXNum = UnityEngine.Random.Range(1,5);
			if(over){
				if(PlayerPrefs.GetString("sfxOption") == "enabled"){
					switch(randomSFXNum){
					case 1:
						AudioSource.PlayClipAtPoint(menuTap_1, new Vector3(0,0,-10));
						break;
					case 2:
						AudioSource.PlayClipAtPoint(menuTap_2, new Vector3(0,0,-10));
						break;
					case 3:
						AudioSource.PlayClipAtPoint(menuTap_3, new Vector3(0,0,-10));
						break;
					case 4:
						AudioSource.PlayClipAtPoint(menuTap_4, new Vector3(0,0,-10));
						break;
					default:
						print("randomSFXNum is out of bounds");
						break;
					}
				}
			}
		}
	}
	void OnMouseOver(){
		if(PlayerPrefs.GetString("removeAds") == "true"){
			over = true;
		}
	}
	/// <summary>
	/// Exiting resets up so a release made off the button never becomes a tap.
	/// </summary>
	void OnMouseExit(){
		if(PlayerPrefs.GetString("removeAds") == "true"){
			over = false;
			up = false;
		}
	}
}
