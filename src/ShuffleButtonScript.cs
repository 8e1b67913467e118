/*
 * One of a set of music choice buttons. A tap stores this object's button string under the "music"
 * preference and clears the press flags on the A, B and C button scripts. Size limits and sprite
 * follow the preference every frame: the chosen button shows onImage with limits 0.3 to 0.4, and
 * the others show offImage with limits 0.22 to 0.3. The button bobs and tilts on sine waves,
 * shrinks while pressed, and on a release over it may play one of four random clips.
 */
using UnityEngine;

public class ShuffleButtonScript : MonoBehaviour {

	public string button = "shuffle";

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
	
	public GameObject aButton;
	private AButtonScript aScript;
	
	public GameObject bButton;
	private BButtonScript bScript;
	
	public GameObject cButton;
	private CButtonScript cScript;
	
	private SpriteRenderer sr;
	
	public Sprite onImage;
	public Sprite offImage;
	
	public AudioClip menuTap_1;
	public AudioClip menuTap_2;
	public AudioClip menuTap_3;
	public AudioClip menuTap_4;
	
	public int randomSFXNum;
	
	void Start () 
	{
		scaleSpeed = 0.015f;
		minSize = 0.22f;
		
		// Start snaps the scale to the limit for the current choice and keeps the existing z
		// scale.
		if(PlayerPrefs.GetString("music").Equals(button))
		{
			maxSize = 0.4f;
		}
		
		else
		{
			maxSize = 0.3f;
		}
		
		transform.localScale = new Vector3(maxSize,maxSize,transform.localScale.z);
		
		defaultYPos = transform.position.y;
		
		gettingSmaller = false;
		gettingBigger = false;
		
		tapped = false;
		up = false;
		over = false;
		
		// With -2, frameCount == frameOnUp + 1 would need frame -1, which never comes, so no tap
		// can fire before the first release.
		frameOnUp = -2;
		
		aScript = aButton.GetComponent<AButtonScript>();
		bScript = bButton.GetComponent<BButtonScript>();
		cScript = cButton.GetComponent<CButtonScript>();
		
		sr = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		float bounceSpeed = 1f;
		float bounceHeight = 0.1f;
		float wavePos = 3.5f;
		
		float rotSpeed = 1f;
		float rotHeight = 3f;
		float wavePos2 = 6f-wavePos;
		
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
		
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + wavePos2) * rotSpeed) * rotHeight);
		
		if(PlayerPrefs.GetString("music").Equals(button))
		{
			maxSize = 0.4f;
			minSize = 0.3f;
			sr.sprite = onImage;
		}
		
		else
		{
			maxSize = 0.3f;
			minSize = 0.22f;
			sr.sprite = offImage;
		}
	
		// A tap counts only in the frame whose count is one past the release frame. If that frame
		// passes, the stale up can never match until a new release resets frameOnUp, and the else
		// clears tapped on every other frame.
		if(up && over && Time.frameCount == frameOnUp + 1)
		{
			up = false;
			over = false;
			tapped = true;	
		}
		
		else
		{
			tapped = false;
		}
		
		if(tapped)
		{
			//change music
			PlayerPrefs.SetString("music", button);
			
			// Only the other buttons' flags are cleared. This button's own gettingBigger stays
			// true from its release, so it grows toward the new 0.4 limit.
			aScript.gettingSmaller = false;
			aScript.gettingBigger = false;
		
			bScript.gettingSmaller = false;
			bScript.gettingBigger = false;
			
			cScript.gettingSmaller = false;
			cScript.gettingBigger = false;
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
		
		// Reached when another button's tap has cleared both flags. The scale shrinks by
		// scaleSpeed toward maxSize but snaps up at once. Losing the choice from 0.4 goes 0.385
		// through 0.31, then 0.295, then 0.3.
		if(!gettingBigger && !gettingSmaller)
		{
			if(gameObject.transform.localScale.x > maxSize)
			{
				gameObject.transform.localScale -= new Vector3(scaleSpeed,scaleSpeed,0);		
			}
			
			else
			{
				gameObject.transform.localScale = new Vector3(maxSize,maxSize,1);
			}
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
			frameOnUp = Time.frameCount;
		}
		
		gettingBigger = true;
		gettingSmaller = false;
		
		// Integer Random.Range excludes 5, giving 1 to 4. A new value is drawn on every release,
		// but a clip plays only when the release is over the button and "sfxOption" is "enabled".
		randomSFXNum = Random.Range(1,5);
		
		if(over && PlayerPrefs.GetString("sfxOption") == "enabled")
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
		}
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
