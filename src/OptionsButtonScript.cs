/*
 * Animates a menu button that bobs and tilts on sine waves, shrinks while pressed and grows back
 * on release, and treats a release over itself as a tap. The tap stays latched. On each following
 * frame it raises the alpha of the object named "Fade Plane", and once that alpha reaches 1 it
 * loads the "Options_new" scene. One of four tap clips is picked in Start and played once on the
 * tap if the "sfxOption" preference reads "enabled".
 */
using UnityEngine;

public class OptionsButtonScript : MonoBehaviour {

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
	// Use this for initialization
	void Start () 
	{
		defaultYPos = transform.position.y;
		
		gettingSmaller = false;
		gettingBigger = false;
		
		tapped = false;
		up = false;
		over = false;
		
		// Integer Random.Range excludes the upper bound, so this picks 1 to 4, one value per
		// menuTap clip.
		randomSFXNum = Random.Range(1,5);
		
		playSFX = true;
		
		fadePlane = GameObject.Find("Fade Plane");
		
		if(PlayerPrefs.GetString("replay") == "true")
		{
			// When "replay" is "true" the button starts fully transparent, and nothing in this
			// script changes its colour again.
			GetComponent<Renderer>().material.color = new Color(1,1,1,0);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		float bounceSpeed = 1f;
		float bounceHeight = 0.1f;
		float wavePos = 4;
		
		float rotSpeed = 1f;
		float rotHeight = 1.5f;
		float wavePos2 = 6f-wavePos;
		
		// Height swings 0.1 above and below the Start height. wavePos shifts the phase, and the
		// other shown buttons use other offsets, so they move out of step.
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
		
		// Tilt swings 1.5 degrees either way about z, with its phase shifted by 6 - wavePos = 2.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + wavePos2) * rotSpeed) * rotHeight);

		// up is set only by a release while the pointer is over the button, and OnMouseExit clears
		// both flags, so releasing after dragging off never taps. tapped is never reset in this
		// script.
		if(over && up)
		{
			tapped = true;
		}
		
		if(gettingSmaller)
		{
			// Steps once per frame and can undershoot by less than one step before the next frame
			// snaps to the limit. For example, with scale 0.3, step 0.02 and min 0.25 it goes
			// 0.28, 0.26, 0.24, then 0.25.
			if(gameObject.transform.localScale.x > minSize)
			{
				gameObject.transform.localScale -= new Vector3(scaleSpeed,scaleSpeed,0);	
			}
			
			else
			{
				gameObject.transform.localScale = new Vector3(minSize,minSize,1);
			}
		}
		
		if(gettingBigger)
		{
			if(gameObject.transform.localScale.x < maxSize)
			{
				gameObject.transform.localScale += new Vector3(scaleSpeed,scaleSpeed,0);	
			}
			
			else
			{
				gameObject.transform.localScale = new Vector3(maxSize,maxSize,1);
			}
		}
		
		
		// Starting from alpha 0 at 0.02 per frame, the plane is opaque after 50 frames, and only
		// then does the else branch load the next scene.
		if(tapped && fadePlane.GetComponent<Renderer>().material.color.a < 1)
		{
			fadePlane.transform.position = new Vector3(0,0,-8);
			fadePlane.GetComponent<Renderer>().material.color += new Color(0,0,0,0.02f);

		}
		
		else if(tapped)
		{
			Application.LoadLevel("Options_new");
		}
		
		if(playSFX && tapped && PlayerPrefs.GetString("sfxOption") == "enabled")
		{
			if(randomSFXNum == 1)
			{
				AudioSource.PlayClipAtPoint(menuTap_1, new Vector3(0,0,-10));
			}

			else if(randomSFXNum == 2)
			{
				AudioSource.PlayClipAtPoint(menuTap_2, new Vector3(0,0,-10));
			}
			
			else if(randomSFXNum == 3)
			{
				AudioSource.PlayClipAtPoint(menuTap_3, new Vector3(0,0,-10));
			}
			
			else if(randomSFXNum == 4)
			{
				AudioSource.PlayClipAtPoint(menuTap_4, new Vector3(0,0,-10));
			}
			
			else
			{
				print("randomSFXNum is out of bounds");
			}
			
			// Clearing playSFX stops the clip from replaying on every later frame while tapped
			// stays true.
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
		if(over)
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
		over = false;
		up = false;
	}
}
