/*
 * Toggles the "sfxOption" preference between "enabled" and "disabled" when tapped, while bobbing
 * on a sine wave with no tilt. Presses shrink and releases regrow a separate fill object rather
 * than this one. Every frame the fill's z position is set from the stored preference: -6 when
 * enabled and 1 when disabled.
 */
using UnityEngine;

public class SFXOptionScript : MonoBehaviour {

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

	// Use this for initialization
	void Start () {
	
		defaultYPos = transform.position.y;
		
		// fill starts at full size with z scale 1, and later steps change only its x and y scale.
		fill.gameObject.transform.localScale = new Vector3(maxSize,maxSize,1);


	}
	
	// Update is called once per frame
	void Update () {
	
		float bounceSpeed = 1f;
		float bounceHeight = 0.1f;
		float wavePos = 2;
		
		// Bobs 0.1 above and below the height recorded in Start, with phase offset 2.
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);

		// A tap lasts one frame, because the block below clears tapped and up straight away, so
		// each release toggles the preference once.
		if(over && up)
		{
			tapped = true;
		}
		
		if(gettingSmaller)
		{
			// The size steps go by fill's own x scale, not this object's.
			if(fill.gameObject.transform.localScale.x > minSize)
			{
				fill.gameObject.transform.localScale -= new Vector3(scaleSpeed,scaleSpeed,0);	
			}
			
			else
			{
				fill.gameObject.transform.localScale = new Vector3(minSize,minSize,1);
			}
		}
		
		if(gettingBigger)
		{
			if(fill.gameObject.transform.localScale.x < maxSize)
			{
				fill.gameObject.transform.localScale += new Vector3(scaleSpeed,scaleSpeed,0);	
			}
			
			else
			{
				fill.gameObject.transform.localScale = new Vector3(maxSize,maxSize,1);
			}
		}		
		
		if(tapped)
		{
			tapped = false;
			up = false;
			
			// Any stored value other than these two is left as it is, and the fill's z is then not
			// touched either.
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
			fill.transform.position = new Vector3(fill.transform.position.x,fill.transform.position.y,-6);
		}
		
		else if(PlayerPrefs.GetString("sfxOption") == "disabled")
		{
			fill.transform.position = new Vector3(fill.transform.position.x,fill.transform.position.y,1);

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
