/*
 * Plays one of three clips picked by the "music" preference and keeps a single instance of itself
 * across scene loads. Awake stores the first instance in a static field and destroys later copies,
 * while Start picks the clip and starts it muted. Update unmutes it once the play button reports
 * playing and "musicOption" is "enabled", and mutes it whenever that option is "disabled". Loading
 * scene index 2 finds the play button again and changes the clip only if the stored choice differs
 * from the current one, or draws a random clip for "shuffle".
 */
using UnityEngine;

public class GameMusicScript : MonoBehaviour {
	public GameObject musicObject;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	private AudioSource AS;
	public AudioClip A;
	public AudioClip B;
	public AudioClip C;
	private static GameObject keptMusic;
	// Use this for initialization
	void Start () {
		AS = gameObject.GetComponent<AudioSource>();
		// Begins muted, so nothing is heard until Update sees play start.
		AS.mute = true;
		playButton = GameObject.Find("Play Button");
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
		if(PlayerPrefs.GetString("music").Equals("A"))
		{
			AS.clip = A;
			AS.Play ();
		}
		else if(PlayerPrefs.GetString("music").Equals("B"))
		{
			AS.clip = B;
			AS.Play ();
		}
		else if(PlayerPrefs.GetString("music").Equals("C"))
		{
			AS.clip = C;
			AS.Play ();
		}
	}

	/// <summary>
	/// Only the first gameplay music object survives; a second copy from a reloaded scene destroys
	/// itself so tracks never overlap.
	/// </summary>
	void Awake()
	{
		if (keptMusic == null)
			keptMusic = gameObject;
		musicObject = keptMusic;
		if (gameObject != musicObject)
		{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if(playButtonScript.isPlaying == true && PlayerPrefs.GetString("musicOption") == "enabled")
		{
			AS.mute = false;
		}
		else if(PlayerPrefs.GetString("musicOption") == "disabled")
		{
			AS.mute = true;
		}
	}

	void OnLevelWasLoaded (int level) {
		if(level == 2)
		{
			playButton = GameObject.Find ("Play Button");
			playButtonScript = playButton.GetComponent<PlayButtonScript>();
			// Comparing with the current clip keeps a matching track running instead of restarting
			// it.
			if(PlayerPrefs.GetString("music").Equals("A") && AS.clip != A)
			{
				AS.clip = A;
				AS.Play ();
			}
			else if(PlayerPrefs.GetString("music").Equals("B") && AS.clip != B)
			{
				AS.clip = B;
				AS.Play ();
			}
			else if(PlayerPrefs.GetString("music").Equals("C") && AS.clip != C)
			{
				AS.clip = C;
				AS.Play ();
			}
			else if(PlayerPrefs.GetString("music").Equals("shuffle"))
			{
				// Integer Random.Range excludes the upper bound, giving 1, 2 or 3.
				switch(Random.Range(1,4))
				{
				   case 1:
					 AS.clip = A;
					 AS.Play ();
				     break;
				   case 2:
					 AS.clip = B;
					 AS.Play ();
				     break;
				   case 3:
					 AS.clip = C;
					 AS.Play ();
				     break;
				   default:
					 print ("You fucked up - shuffle audio clip out of bounds");
				     break;
				}
			}
		}
	}
}
