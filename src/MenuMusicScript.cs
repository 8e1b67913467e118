using UnityEngine;

public class MenuMusicScript : MonoBehaviour
{
    public GameObject musicObject;
    private static GameObject keptMusic;

    private void Awake()
    {
        // Persistent background music between scenes
        if(keptMusic == null)
            keptMusic = gameObject;
        musicObject = keptMusic;
        // Only the first music object survives; a copy from a reloaded scene destroys itself.
        if(gameObject != musicObject)
        {
            Destroy(gameObject);
        }
        // Runs even after Destroy, since Destroy only takes effect at the end of the frame.
        DontDestroyOnLoad(gameObject);
    }

	// Update is called once per frame
	private void Update()
    {
        // Any value other than "disabled", including an unset key, leaves the music audible.
        if(PlayerPrefs.GetString("musicOption") == "disabled")
            gameObject.GetComponent<AudioSource>().mute = true;
        else
            gameObject.GetComponent<AudioSource>().mute = false;
    }
}
