/*
 * A button that toggles the "sfxOption" preference between "enabled" and "disabled" on a tap,
 * while it bobs and tilts on sine waves and shrinks while pressed. Each frame it shows the on or
 * off sprite that matches the stored value, so the picture follows the preference even when
 * something else writes it.
 */
using UnityEngine;

public class SFXOptionScript_new : MonoBehaviour {

	public float defaultYPos;
	
	public float scaleSpeed;
	
	public float maxSize;
	public float minSize;
	
	private bool gettingSmaller;
	private bool gettingBigger;
	
	public bool tapped;
	private bool up;
	private bool over;

	private SpriteRenderer sr;
	
	public Sprite on;
	public Sprite off;

	// Use this for initialization
	void Start () {
	
		defaultYPos = transform.position.y;
		
		gettingSmaller = false;
		gettingBigger = false;
		
		tapped = false;
		up = false;
		over = false;
		
		// Expects a SpriteRenderer on this object, because Update writes its sprite every frame.
		sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
		float bounceSpeed = 1f;
		float bounceHeight = 0.1f;
		float wavePos = 3;
		float rotSpeed = 1f;
		float rotHeight = 3f;
		float wavePos2 = 6f-wavePos;
		
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
		
		// Tilt swings 3 degrees either way about z, with its phase shifted by 6 - 3 = 3.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + wavePos2) * rotSpeed) * rotHeight);

		// A tap needs a release while the pointer is over the button. OnMouseExit clears up and
		// over, so dragging off cancels it.
		if(over && up)
		{
			tapped = true;
		}
		
		if(gettingSmaller)
		{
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
		
		// tapped and up are cleared in the same frame they are acted on, so one release toggles
		// the preference once.
		if(tapped)
		{
			tapped = false;
			up = false;
			
			// Values other than the two known strings are left untouched and leave the sprite as
			// it was.
			if(PlayerPrefs.GetString("sfxOption") == "disabled")
			{
				PlayerPrefs.SetString("sfxOption", "enabled");
			}
			
			else if(PlayerPrefs.GetString("sfxOption") == "enabled")
			{
				PlayerPrefs.SetString("sfxOption", "disabled");

			}
		}
		
		if(PlayerPrefs.GetString("sfxOption") == "enabled")
		{
			sr.sprite = on;
		}
		
		else if(PlayerPrefs.GetString("sfxOption") == "disabled")
		{
			sr.sprite = off;

		}
	
	}
	
	void OnMouseDown()
	{
		gettingSmaller = true;
		gettingBigger = false;
	}
	
	void OnMouseUp()
	{
		if(over && !tapped)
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
