/*
 * A theme choice button that stays inactive until the "removeAds" preference reads "true". Before
 * that it is drawn at 0.25 alpha and ignores the mouse. A release over it stores "summer", or
 * whatever theme holds, under "theme", and stops the press animation flags on the classic, pop,
 * dawn and snow theme scripts. Every frame its size limits follow whether the stored theme
 * matches: 0.15 to 0.225 if it does and 0.1 to 0.15 if not. It also bobs, tilts, shrinks while
 * held and may play one of four random clips on release.
 */
using UnityEngine;

public class SummerThemeScript : MonoBehaviour {

	public string theme = "summer";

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
	
	public GameObject classicTheme;
	private ClassicThemeScript classicThemeScript;
	
	public GameObject popTheme;
	private PopThemeScript popThemeScript;
	
	public GameObject dawnTheme;
	private DawnThemeScript dawnThemeScript;
	
	public GameObject snowTheme;
	private SnowThemeScript snowThemeScript;
	
	void Start () 
	{
		scaleSpeed = 0.01f;
		
		minSize = 0.1f;
		
		// Scale begins at the limit for the current choice, keeping the z scale. Update overrides
		// minSize on its first frame.
		if(PlayerPrefs.GetString("theme").Equals(theme))
		{
			maxSize = 0.225f;
		}
		
		else
		{
			maxSize = 0.15f;
		}
		
		transform.localScale = new Vector3(maxSize,maxSize,transform.localScale.z);
		
		defaultYPos = transform.position.y;
		
		gettingSmaller = false;
		gettingBigger = false;
		
		tapped = false;
		up = false;
		over = false;
		
		// Starting at -2 means the check against frameOnUp + 1 cannot match until a release
		// records a real frame count.
		frameOnUp = -2;	
		
		classicThemeScript = classicTheme.GetComponent<ClassicThemeScript>();
		popThemeScript = popTheme.GetComponent<PopThemeScript>();
		dawnThemeScript = dawnTheme.GetComponent<DawnThemeScript>();
		snowThemeScript = snowTheme.GetComponent<SnowThemeScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		float bounceSpeed = 1f;
		float bounceHeight = 0.1f;
		float wavePos = 2.5f;
		
		float rotSpeed = 1f;
		float rotHeight = 3f;
		float wavePos2 = 6f-wavePos;
		
		// Vertical bob of 0.1 either way with phase 2.5, and a 3 degree tilt with phase 6 - 2.5 =
		// 3.5.
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
		
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + wavePos2) * rotSpeed) * rotHeight);
		
		// Only the exact value "false" dims the button to 0.25 alpha. Every other value shows it
		// opaque, while the handlers respond only to "true".
		if(PlayerPrefs.GetString("removeAds") == "false")
		{
			GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r,GetComponent<Renderer>().material.color.g,GetComponent<Renderer>().material.color.b,0.25f);
		}
		
		else
		{
			GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r,GetComponent<Renderer>().material.color.g,GetComponent<Renderer>().material.color.b,1);
		}
	
	
		if(PlayerPrefs.GetString("theme").Equals(theme))
		{
			maxSize = 0.225f;	
			minSize = 0.15f;
		}
		
		else
		{
			maxSize = 0.15f;	
			minSize = 0.1f;
		}
		
		// The release must be seen in the very next frame. Any other frame clears tapped, so a
		// single release writes the theme once.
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
			//change theme
			PlayerPrefs.SetString("theme", theme);
			
			// The other four themes lose both flags. This button's own gettingBigger, left true by
			// its release, grows it to 0.225.
			classicThemeScript.gettingSmaller = false;
			classicThemeScript.gettingBigger = false;
		
			popThemeScript.gettingSmaller = false;
			popThemeScript.gettingBigger = false;
			
			dawnThemeScript.gettingSmaller = false;
			dawnThemeScript.gettingBigger = false;
			
			snowThemeScript.gettingSmaller = false;
			snowThemeScript.gettingBigger = false;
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
		
		// Used after another theme's tap clears the flags. The scale is stepped down by 0.01 per
		// frame while above maxSize but jumps up at once. From 0.225 it falls to 0.155, then
		// 0.145, and settles at 0.15.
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
	
	/// <summary>
	/// Every handler is gated on "removeAds" being "true", so before that presses, releases, hovers
	/// and exits leave all state unchanged.
	/// </summary>
	void OnMouseDown()
	{
		if(PlayerPrefs.GetString("removeAds") == "true")
		{
			gettingSmaller = true;
			gettingBigger = false;
		}
	}
	
	void OnMouseUp()
	{
		if(PlayerPrefs.GetString("removeAds") == "true")
		{
			if(over)
			{
				up = true;	
				frameOnUp = Time.frameCount;
			}
			
			gettingBigger = true;
			gettingSmaller = false;
			
			// Integer Random.Range gives 1 to 4 here. A value is drawn on each gated release, and
			// a clip plays only when the release is over the button with "sfxOption" set to
			// "enabled".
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
	}
	
	void OnMouseOver()
	{
		if(PlayerPrefs.GetString("removeAds") == "true")
		{
			over = true;
		}
	}
	
	void OnMouseExit()
	{
		if(PlayerPrefs.GetString("removeAds") == "true")
		{
			over = false;
			up = false;
		}
	}
}
