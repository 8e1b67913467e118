using UnityEngine;

/// <summary>
/// Same as button A, but stores "B" and floats with time offset 4.5, so its tilt offset is 1.5.
/// </summary>
public class BButtonScript : MonoBehaviour
{
    public string button = "B";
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
    public GameObject cButton;
    private CButtonScript cScript;
    public GameObject shuffleButton;
    private ShuffleButtonScript shuffleScript;
    private SpriteRenderer sr;
    public Sprite onImage;
    public Sprite offImage;

    public AudioClip menuTap_1;
    public AudioClip menuTap_2;
    public AudioClip menuTap_3;
    public AudioClip menuTap_4;
    public int randomSFXNum;

    // Use this for initialization
    void Start()
    {
        // Set zoom up/down speed
        scaleSpeed = 0.015f;
        // Set zoom limits
        minSize = 0.22f;
        // The selected button starts at 0.4 and the others at 0.3.
        if (PlayerPrefs.GetString("music").Equals(button))
            maxSize = 0.4f;
        else
            maxSize = 0.3f;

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
        aScript = aButton.GetComponent<AButtonScript>();
        cScript = cButton.GetComponent<CButtonScript>();
        shuffleScript = shuffleButton.GetComponent<ShuffleButtonScript>();

        // SpriteRenderer is needed to change the sprite that is being used
        sr = gameObject.GetComponent<SpriteRenderer>();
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
        float tOffset = 4.5f;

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
        if (PlayerPrefs.GetString("music").Equals(button))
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

        // "Click" detector //////////////////////////////////////////////////////////////////// 

        // Detect if mouse up was detected one frame ago, and mouse up detected over button
        if (up == true
            && over == true
            && Time.frameCount == frameOnUp + 1)
        {
            up = false;
            over = false;
            // Lasts one frame; the next Update sets it back to false.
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
            // Stopping the other buttons' animations lets them settle at their unselected size.
            PlayerPrefs.SetString("music", button);
            aScript.gettingSmaller = false;
            aScript.gettingBigger = false;
            cScript.gettingSmaller = false;
            cScript.gettingBigger = false;
            shuffleScript.gettingSmaller = false;
            shuffleScript.gettingBigger = false;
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

        // The idle branch shrinks an oversized button toward maxSize in 0.015 steps, then snaps it
        // to maxSize.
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
        // A release away from the button plays no sound and selects nothing, but still starts the
        // grow animation.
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

        // Sound plays only when "sfxOption" is exactly "enabled".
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
        // Leaving the button cancels any pending tap before the next Update can accept it.
        over = false;

        // If mouse up not detected before mouse gets over button
        up = false;
    }
}
