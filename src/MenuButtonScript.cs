/*
 * Runs the two end-of-run buttons, told apart by object name: "MenuButton" enters from the left
 * and "ReplayButton" from the right. Both start invisible at zero scale and are parked at x ±5 one
 * second after play begins. After death, once the high-score text reaches half opacity, they slide
 * 0.15 per frame toward their scene position while fading and growing in. Arrival makes them
 * tappable. A tap then fades in the "Fade Plane" and fades out the score texts, plays one tap
 * sound, sets "replay" and reloads "Main".
 */
using UnityEngine;

public class MenuButtonScript : MonoBehaviour {
	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultXPos;
	public float defaultYPos;
	private bool gettingSmaller;
	private bool gettingBigger;
	public bool tappable;
	public bool tapped;
	public bool menuButton;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	private float playTimer;
	private bool moveButtonsOnPlay;
	private bool up;
	private bool over;
	public GameObject camera;
	private CheckIfDead checkIfDead;
	public GameObject highScore;
	public GameObject finalScore;
	public GameObject waveNum;
	public GameObject fadePlane;
	public AudioClip menuTap_1;
	public AudioClip menuTap_2;
	public AudioClip menuTap_3;
	public AudioClip menuTap_4;
	public int randomSFXNum;
	public bool playSFX;
	void Start () {
		// The scene-placed position is the slide target, so it is saved before the button is moved
		// off to x ±6.
		defaultXPos = transform.position.x;
		defaultYPos = transform.position.y;
		if(gameObject.name == "MenuButton")
		{
			menuButton = true;
			transform.position = new Vector3(-6f, defaultYPos, transform.position.z);
		}
		else if(gameObject.name == "ReplayButton")
		{
			menuButton = false;
			transform.position = new Vector3(6f, defaultYPos, transform.position.z);
		}
		GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0f);
		transform.localScale = Vector3.zero;
		gettingSmaller = false;
		gettingBigger = false;
		tappable = false;
		tapped = false;
		up = false;
		over = false;
		randomSFXNum = Random.Range (1,5);
		playSFX = true;
		camera = GameObject.Find("Main Camera");
		checkIfDead = camera.GetComponent<CheckIfDead>();
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
		playTimer = 0f;
		moveButtonsOnPlay = true;
		highScore = GameObject.Find("High Score");
		finalScore = GameObject.Find("Final Score");
		waveNum = GameObject.Find("Wave Number");
		fadePlane = GameObject.Find("Fade Plane");
	}
	
	// Update is called once per frame
	void Update () {
		float speed = 1.0f;
		float distance = 0.1f;
		float offset = 1f;
		
		float speed2 = 1.0f;
		float distance2 = 4f;
		
		float offset2 = 6f - offset;
		
		// The replay button's waves run 3 seconds ahead and its tilt is tripled to ±12 degrees, so
		// the pair move out of step.
		if(menuButton)
		{
			transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad+offset)*speed)*distance + defaultYPos, transform.position.z);
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y,
		                                        Mathf.Sin((Time.timeSinceLevelLoad+offset2)*speed2)*distance2);
		}
		else
		{
			transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad+offset+3f)*speed)*distance + defaultYPos, transform.position.z);
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y,
		                                        Mathf.Sin((Time.timeSinceLevelLoad+offset2+3f)*speed2)*distance2*3f);
		}
		
		// Parks the button at x ±5 after more than one second of play; moveButtonsOnPlay limits
		// this to once.
		if(playButtonScript.isPlaying == true && moveButtonsOnPlay == true)
		{
			playTimer += Time.deltaTime;
			if(playTimer > 1f)
			{
				if(menuButton)
				{
					transform.position = new Vector3(-5f, defaultYPos, transform.position.z);
				}
				else
				{
					transform.position = new Vector3(5f, defaultYPos, transform.position.z);
				}
				moveButtonsOnPlay = false;
			}
		}
		
		// Slides only while farther out than the scene position. Going from -5 to a scene x of -2
		// takes about 20 frames, the same as alpha at 0.05 per frame and scale at 0.01 per frame
		// up to 0.2.
		if(checkIfDead.isDead == true && highScore.GetComponent<GUIText>().material.color.a >= 0.5f &&
		Mathf.Abs(transform.position.x) > Mathf.Abs(defaultXPos) && tappable == false)
		{
			if(menuButton)
			{
				transform.position += new Vector3(0.15f, 0f, 0f);
			}
			else
			{
				transform.position -= new Vector3(0.15f, 0f, 0f);
			}
			if(GetComponent<Renderer>().material.color.a < 1f)
			{
				GetComponent<Renderer>().material.color += new Color(0f, 0f, 0f, 0.05f);
			}
			if(transform.localScale.x < 0.2f)
			{
				transform.localScale += new Vector3(0.01f, 0.01f, 0f);
			}
		}
		// Nothing here clears tappable, so once it is set the slide stops and taps are accepted
		// from then on.
		if(Mathf.Abs(transform.position.x) <= Mathf.Abs(defaultXPos))
		{
			tappable = true;
		}
		
		if(over == true && up == true && tappable == true)
		{
			tapped = true;
		}
		// Press scaling and the tap sequence are skipped until the button has arrived.
		if(tappable)
		{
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
			// The plane and the final score, high score and wave texts all change 0.02 per frame,
			// so the scene loads about 50 frames after a tap if the plane starts clear.
			if(tapped == true && fadePlane.GetComponent<Renderer>().material.color.a < 1f)
			{
				fadePlane.transform.position = new Vector3(0f, 0f, -8f);
				fadePlane.GetComponent<Renderer>().material.color += new Color(0f, 0f, 0f, 0.02f);
				finalScore.GetComponent<GUIText>().material.color -= new Color(0f, 0f, 0f, 0.02f);
				highScore.GetComponent<GUIText>().material.color -= new Color(0f, 0f, 0f, 0.02f);
				waveNum.GetComponent<GUIText>().material.color -= new Color(0f, 0f, 0f, 0.02f);
			}
			else if(tapped == true)
			{
				// Several scripts here read "replay" on the next load and start their sprites
				// transparent when it is "true".
				if(menuButton)
				{
					PlayerPrefs.SetString("replay", "false");
				}
				else
				{
					PlayerPrefs.SetString("replay", "true");
				}
				Application.LoadLevel("Main");
			}
			// playSFX limits the sound to the first tapped frame.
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
				playSFX = false;
			}
		}
	}
	
	void OnMouseDown()
	{
		gettingSmaller = true;
		gettingBigger = false;
	}
	
	/// <summary>
	/// A release counts only while the pointer is still over the button.
	/// </summary>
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
	
	/// <summary>
	/// Leaving clears up, so a press carried off the button and released elsewhere is not a tap.
	/// </summary>
	void OnMouseExit()
	{
		over = false;
		up = false;
	}
}
