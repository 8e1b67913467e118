/*
 * One of a set of theme choice buttons that responds only once the "removeAds" preference reads
 * "true". Until then it is drawn at 0.25 alpha and its mouse handlers change nothing. A tap stores
 * this object's theme string under "theme" and clears the press flags on the classic, pop, summer
 * and dawn theme scripts. Each frame the size limits follow the stored theme: 0.15 to 0.225 when
 * selected and 0.1 to 0.15 otherwise. The button bobs and tilts on sine waves, shrinks while
 * pressed, and may play one of four random clips on a release over it.
 */
using UnityEngine;

public class SnowThemeScript : MonoBehaviour {

	public string theme = "snow";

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
	
	public GameObject summerTheme;
	private SummerThemeScript summerThemeScript;
	
	public GameObject dawnTheme;
	private DawnThemeScript dawnThemeScript;
	
	void Start () 
	{
		scaleSpeed = 0.01f;
		
		minSize = 0.1f;
		
		// Scale starts at the limit for the current choice. The minSize set above is replaced on
		// the first Update.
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
		
		// -2 keeps the one-frame check in Update from matching anything before the first release.
		frameOnUp = -2;	
		
		classicThemeScript = classicTheme.GetComponent<ClassicThemeScript>();
		popThemeScript = popTheme.GetComponent<PopThemeScript>();
		summerThemeScript = summerTheme.GetComponent<SummerThemeScript>();
		dawnThemeScript = dawnTheme.GetComponent<DawnThemeScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		float bounceSpeed = 1f;
		float bounceHeight = 0.1f;
		float wavePos = 0.5f;
		
		float rotSpeed = 1f;
		float rotHeight = 3f;
		float wavePos2 = 6f-wavePos;
		
		// Bobs 0.1 about the Start height with phase 0.5, and tilts 3 degrees either way with
		// phase 5.5.
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
		
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + wavePos2) * rotSpeed) * rotHeight);
		
		// Alpha is 0.25 only when the value is exactly "false", and any other value gives full
		// opacity. Input in the handlers below still needs exactly "true".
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
		
		// The tap fires only in the frame right after the release frame, and the else clears it on
		// the next frame, so the theme is written once per release.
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
			
			// Only the four other themes' flags are cleared. This button keeps gettingBigger from
			// its own release and grows to the larger selected maxSize.
			classicThemeScript.gettingSmaller = false;
			classicThemeScript.gettingBigger = false;
		
			popThemeScript.gettingSmaller = false;
			popThemeScript.gettingBigger = false;
			
			summerThemeScript.gettingSmaller = false;
			summerThemeScript.gettingBigger = false;
			
			dawnThemeScript.gettingSmaller = false;
			dawnThemeScript.gettingBigger = false;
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
		
		// Reached when another theme's tap has cleared the flags. The scale shrinks by 0.01 per
		// frame while above maxSize but snaps up at once. Deselection goes 0.215 through 0.155,
		// then 0.145, then snaps to 0.15.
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
	/// Each handler checks "removeAds" on its own, so until it is "true" no press, release, hover
	/// or exit changes any state.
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
			
			// Integer Random.Range excludes 5, so the result is 1 to 4, one per clip. It is drawn
			// on every release even when no clip plays.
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
