/*
 * Animates a menu button that bobs and tilts on sine waves, shrinks while pressed and grows back
 * on release. A release while the pointer is still over it marks it tapped. Update then raises the
 * "Fade Plane" alpha 0.02 per frame, plays one tap sound if "sfxOption" is "enabled", and loads
 * the "Help" scene once the plane is opaque. The button starts transparent when "replay" is
 * "true".
 */
using UnityEngine;

public class HelpButtonScript : MonoBehaviour {
	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultYPos;
	private bool gettingSmaller;
	private bool gettingBigger;
	public bool tapped;
	private bool up;
	private bool over;
	public GameObject fadePlane;
	public AudioClip menuTap_1;
	public AudioClip menuTap_2;
	public AudioClip menuTap_3;
	public AudioClip menuTap_4;
	public int randomSFXNum;
	public bool playSFX;
	
	void Start () {
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		tapped = false;
		up = false;
		over = false;
		// Integer Random.Range excludes 5, so one of the four tap sounds is picked once per scene.
		randomSFXNum = Random.Range (1,5);
		playSFX = true;
		fadePlane = GameObject.Find("Fade Plane");
		if(PlayerPrefs.GetString("replay") == "true")
		{
			GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		float speed = 1.0f;
		float distance = 0.1f;
		float offset = 5.5f;
		
		float speed2 = 1.0f;
		float distance2 = 1.5f;
		
		// With offset 5.5 this is 0.5, putting the ±1.5 degree tilt out of phase with the 0.1-unit
		// bob.
		float offset2 = 6f - offset;
		
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad+offset)*speed)*distance + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y,
		                                    Mathf.Sin((Time.timeSinceLevelLoad+offset2)*speed2)*distance2);
		// Set only when the release happened over the button; nothing in this script clears tapped
		// afterwards.
		if(over && up == true)
		{
			tapped = true;
		}
		
		if(gettingSmaller == true)
		{
			if(gameObject.transform.localScale.x > minSize)
			{
				gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0f);
			}
			else
			{
				gameObject.transform.localScale = new Vector3(minSize, minSize, 1f);
			}
		}
		
		if(gettingBigger == true)
		{
			if(gameObject.transform.localScale.x < maxSize)
			{
				gameObject.transform.localScale += new Vector3(scaleSpeed, scaleSpeed, 0f);
			}
			else
			{
				gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1f);
			}
		}
		// At 0.02 per frame the plane needs about 50 frames to go from clear to opaque before the
		// scene loads.
		if(tapped == true && fadePlane.GetComponent<Renderer>().material.color.a < 1f)
		{
			fadePlane.transform.position = new Vector3(0f, 0f, -8f);
			fadePlane.GetComponent<Renderer>().material.color += new Color(0f, 0f, 0f, 0.02f);
		}
		else if(tapped == true)
		{
			Application.LoadLevel("Help");
		}
		if(playSFX == true && tapped == true && PlayerPrefs.GetString("sfxOption") == "enabled")
		{
			switch(randomSFXNum)
			{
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
				 print ("randomSFXNum is out of bounds");
			     break;
			}
			// Cleared so the sound plays on only the first tapped frame.
			playSFX = false;
		}
	}
	
	void OnMouseDown()
	{
		gettingSmaller = true;
		gettingBigger = false;
	}
	
	void OnMouseUp()
	{
		if(over == true)
		{
			up = true;
		}
		gettingBigger = true;
		gettingSmaller = false;
	}
	
	void OnMouseOver()
	{
		over = true;
	}
	
	void OnMouseExit()
	{
		// Leaving the button cancels a pending release, so letting go elsewhere is not a tap.
		over = false;
		up = false;
	}
}
