using UnityEngine;

/// <summary>
/// Theme button for "classic"; with pop, summer, dawn and snow it forms a group stored in
/// PlayerPrefs key "theme". It changes size but never its sprite.
/// </summary>
public class ClassicThemeScript : MonoBehaviour
{
    public string theme = "classic";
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

    public GameObject popTheme;
    private PopThemeScript popThemeScript;
    public GameObject summerTheme;
    private SummerThemeScript summerThemeScript;
    public GameObject dawnTheme;
    private DawnThemeScript dawnThemeScript;
    public GameObject snowTheme;
    private SnowThemeScript snowThemeScript;

    // Use this for initialization
    void Start()
    {
        // Set zoom up/down speed
        scaleSpeed = 0.01f;
        // Set zoom limits
        minSize = 0.1f;
        // The current theme starts at 0.225 and the others at 0.15.
        if (PlayerPrefs.GetString("theme").Equals(theme))
            maxSize = 0.225f;
        else
            maxSize = 0.15f;

        // Set initial size
        transform.localScale = new Vector3(maxSize, maxSize, transform.localScale.z);

        // Initial y position for "floating" animation
        defaultYPos = transform.position.y;

        // Set animation triggers to false at start
        gettingSmaller = false;
        gettingBigger = false;
        tapped = false;

        // Set click triggers to false at start
        up = false;
        over = false;

        // Value for detecting if button is clicked. Set to garbage at first.
        frameOnUp = -2;

        // Set link to the other buttons for later use
        popThemeScript = popTheme.GetComponent<PopThemeScript>();
        summerThemeScript = summerTheme.GetComponent<SummerThemeScript>();
        dawnThemeScript = dawnTheme.GetComponent<DawnThemeScript>();
        snowThemeScript = snowTheme.GetComponent<SnowThemeScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // Make it float up and down peacefully in unison with the camera zoom function /////////

        // Values to be modified
        // Amplitude
        float amp = 1.0f;
        // Distance moved
        float dist = 0.1f;
        // Time offset
        float tOffset = 1.5f;

        // Values to be modified
        // Amplitude
        float ampAngle = 1.0f;
        // Distance moved
        float distAngle = 3.0f;
        // Time offset from y position
        float tOffsetAngle = 6.0f - tOffset;

        // Set y position
        transform.position = new Vector3(transform.position.x, (Mathf.Sin((Time.timeSinceLevelLoad + tOffset) * amp) * dist) + defaultYPos, transform.position.z);

        // Set wiggle
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + tOffsetAngle) * ampAngle) * distAngle);

        // Set the button width and zoom max when clicked so that larger button is not offset
        if (PlayerPrefs.GetString("theme").Equals(theme))
        {
            maxSize = 0.225f;
            minSize = 0.15f;
        }
        else
        {
            maxSize = 0.15f;
            minSize = 0.1f;
        }

        // "Click" detector //////////////////////////////////////////////////////////////////// 

        // Detect if mouse up was detected one frame ago, and mouse up detected over button
        if (up == true
            && over == true
            && Time.frameCount == frameOnUp + 1)
        {
            up = false;
            over = false;
            // True for just this frame; the else branch clears it on the next Update.
            tapped = true;
        }
        else
        {
            tapped = false;
        }

        // Animations //////////////////////////////////////////////////////////////////////////

        // Set checkbox when clicked and disable other checkboxes in group
        if (tapped == true)
        {
            // Saves the theme and stops the other theme buttons' animations so they settle at
            // their unselected size.
            PlayerPrefs.SetString("theme", theme);
            popThemeScript.gettingSmaller = false;
            popThemeScript.gettingBigger = false;
            summerThemeScript.gettingSmaller = false;
            summerThemeScript.gettingBigger = false;
            dawnThemeScript.gettingSmaller = false;
            dawnThemeScript.gettingBigger = false;
            snowThemeScript.gettingSmaller = false;
            snowThemeScript.gettingBigger = false;
        }

        // Hover and click zoom animation //////////////////////////////////////////////////////
        if (gettingSmaller == true)
        {
            if (gameObject.transform.localScale.x > minSize)
                gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0);
            else
                gameObject.transform.localScale = new Vector3(minSize, minSize, 1);
        }

        if (gettingBigger == true)
        {
            if (gameObject.transform.localScale.x < maxSize)
                gameObject.transform.localScale += new Vector3(scaleSpeed, scaleSpeed, 0);
            else
                gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1);
        }

        // In the idle state an oversized button shrinks by 0.01 per frame, then snaps to maxSize.
        if (gettingBigger == false && gettingSmaller == false)
        {
            if (gameObject.transform.localScale.x > maxSize)
                gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0);
            else
                gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1);
        }
    }

    private void OnMouseDown()
    {
        gettingSmaller = true;
        gettingBigger = false;
    }

    // On click
    private void OnMouseUp()
    {
        // A drag-off release does not arm the tap and plays no sound, yet the grow animation still
        // starts.
        if (over == true) // If mouse up detected on button
        {
            up = true;

            // Save frame on mouse up for comparison with frame on mouse over
            frameOnUp = Time.frameCount;
        }

        // Graphical stuff on mouse release
        gettingBigger = true;
        gettingSmaller = false;

        // Generate a random sound to be played upon mouseup. Will play regardless whether mouse
        // is being dragged or clicked
        randomSFXNum = Random.Range(1, 5);  // Generate random int from range: [lower, upper) // upper not inclusive

        // Plays only when "sfxOption" is exactly "enabled".
        if (over == true && PlayerPrefs.GetString("sfxOption") == "enabled")
        {
            switch (randomSFXNum)
            {
                case 1:
                    AudioSource.PlayClipAtPoint(menuTap_1, new Vector3(0, 0, -10));
                    break;

                case 2:
                    AudioSource.PlayClipAtPoint(menuTap_2, new Vector3(0, 0, -10));
                    break;

                case 3:
                    AudioSource.PlayClipAtPoint(menuTap_3, new Vector3(0, 0, -10));
                    break;

                case 4:
                    AudioSource.PlayClipAtPoint(menuTap_4, new Vector3(0, 0, -10));
                    break;

                default:
                    print("randomSFXNum is out of bounds");
                    break;
            }
        }
    }

    private void OnMouseOver()
    {
        over = true;
    }

    private void OnMouseExit()
    {
        // Clearing up cancels a release that has not yet been checked by Update.
        over = false;

        // If mouse up not detected before mouse gets over button
        up = false;
    }
}
