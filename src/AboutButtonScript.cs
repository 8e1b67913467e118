/*
 * Drives a menu button that bobs and sways, shrinks while held, grows back on release, and counts
 * as tapped when the pointer is released over it. Once it is tapped, the shared fade plane is
 * pulled forward and made more opaque each frame. One random tap sound plays if the sfx option is
 * enabled. The About scene loads when the plane is fully opaque. The public tapped field is also
 * read by the achievement tracker.
 */
using UnityEngine;

public class AboutButtonScript : MonoBehaviour
{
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
    
    void Start ()
    {
        defaultYPos = transform.position.y;

        gettingSmaller = false;
        gettingBigger = false;
        tapped = false;
        up = false;
        over = false;

        // Random.Range with int arguments excludes the upper bound, so this picks 1 to 4, one
        // value per clip.
        randomSFXNum = Random.Range(1, 5);
        playSFX = true;

        fadePlane = GameObject.Find("Fade Plane");
        if (PlayerPrefs.GetString ("replay") == "true") {
            GetComponent <Renderer>().material.color = new Color (1, 1, 1, 0);
        }
    }

    void Update ()
    {
        float oscillationSpeed = 1;
        float oscillationHeight = 0.1f;
        float oscillationOffset = 5.5f;

        float flingOscillationSpeed = 1;
        float oscillationHeight2 = 3;
        // This equals 0.5. At t = 0 the tilt is sin(0.5) * 3 ≈ 1.44 degrees, while the bob is
        // sin(5.5) * 0.1 ≈ -0.07 units from defaultYPos.
        float oscillationOffset2 = 6 - oscillationOffset;
        
        transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + oscillationOffset) * oscillationSpeed) * oscillationHeight + defaultYPos, transform.position.z);
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + oscillationOffset2) * flingOscillationSpeed) * oscillationHeight2);
        

        // A tap needs the release to happen while the pointer is over the button, because
        // OnMouseExit clears both flags. Once set, tapped is never cleared here.
        if (over && up) {
            tapped = true;
        }

        if (gettingSmaller) {
            // The scale changes by scaleSpeed per frame, so the last step can pass the limit. For
            // example, 0.55 minus 0.1 gives 0.45, and the next frame snaps it to minSize 0.5 with
            // z reset to 1.
            if (gameObject.transform.localScale.x > minSize) {
                gameObject.transform.localScale -= new Vector3 (scaleSpeed, scaleSpeed, 0);
            } else {
                gameObject.transform.localScale = new Vector3 (minSize, minSize, 1);
            }
        }

        if (gettingBigger) {
            if (gameObject.transform.localScale.x < maxSize) {
                gameObject.transform.localScale += new Vector3 (scaleSpeed, scaleSpeed, 0);
            } else {
                gameObject.transform.localScale = new Vector3 (maxSize, maxSize, 1);
            }
        }
            
        // Alpha rises 0.02 per frame, so going from 0 to 1 takes about 50 frames. After that the
        // else branch loads the About scene.
        if (tapped && fadePlane.GetComponent <Renderer>().material.color.a < 1) {
            fadePlane.transform.position = new Vector3(0, 0, -8);
            fadePlane.GetComponent <Renderer>().material.color += new Color (0, 0, 0, 0.02f);
        } else if (tapped) {
            Application.LoadLevel ("About");
        }

        // Clearing playSFX after the first pass plays the sound once per tap instead of every
        // frame of the fade.
        if (playSFX && tapped && PlayerPrefs.GetString ("sfxOption") == "enabled") {
            switch (randomSFXNum)
            {
                case 1:     AudioSource.PlayClipAtPoint(menuTap_1, new Vector3(0,0,-10));
                    break;
                case 2:     AudioSource.PlayClipAtPoint(menuTap_2, new Vector3(0,0,-10));
                    break;
                case 3:     AudioSource.PlayClipAtPoint(menuTap_3, new Vector3(0,0,-10));
                    break;
                case 4:     AudioSource.PlayClipAtPoint(menuTap_4, new Vector3(0,0,-10));
                    break;
                default:     print("randomSFXNum is out of bounds");
                    break;
                
            }
            playSFX = false;
        }
    }

    void OnMouseDown ()
    {
        gettingSmaller = true;
        gettingBigger = false;
    }

    void OnMouseUp ()
    {
        if (over) {
            up = true;
        }

        gettingBigger = true;
        gettingSmaller = false;
    }

    void OnMouseOver ()
    {
        over = true;
    }
    	
    void OnMouseExit ()
    {
        over = false;
        up = false;
    }
}
