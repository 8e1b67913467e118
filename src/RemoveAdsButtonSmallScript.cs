/*
 * Runs a small button that stays at zero scale during play. After a death, it grows once the
 * high-score text is at least half opaque and removeAds is exactly "false". At maxSize it becomes
 * tappable, shrinks while pressed and grows back on release. A release over the button sets tapped
 * for exactly one frame, the frame after the release. It also bobs and tilts on sine waves.
 */
using UnityEngine;

public class RemoveAdsButtonSmallScript : MonoBehaviour {

    public float scaleSpeed;
    public float maxSize;
    public float minSize;
    public float defaultYPos;

    //control for stopping scaling while button press is happening
    bool gettingSmaller = false;
    bool gettingBigger = false;

    /// <summary>
    /// Set once the grow-in reaches maxSize. It stops further grow-in and enables the press
    /// animation.
    /// </summary>
    public bool tappable = false;

    /// <summary>
    /// Recomputed every Update; it is true only in the frame right after a release over the button.
    /// </summary>
    public bool tapped = false;
    bool up = false;
    bool over = false;
    /// <summary>
    /// Start sets -2, so frameOnUp + 1 is -1, a value frameCount never reaches.
    /// </summary>
    public int frameOnUp;

    public GameObject camera;
    CheckIfDead checkIfDead;

    public GameObject highScore;
    public GameObject finalScore;
    public GameObject waveNum;
    public GameObject fadePlane;

    // Use this for initialization
    void Start () {

        defaultYPos = transform.position.y;

        //prevent scaling problem
        gettingSmaller = false;
        gettingBigger = false;

        tappable = false;

        tapped = false;
        up = false;
        over = false;
        frameOnUp = -2;

        // Starts at zero scale; Update keeps it there until death.
        transform.localScale = Vector3.zero;

        camera = GameObject.Find("Main Camera");

        checkIfDead = camera.GetComponent<CheckIfDead>();

        highScore = GameObject.Find("High Score");
        finalScore = GameObject.Find("Final Score");
        waveNum = GameObject.Find("Wave Number");
        fadePlane = GameObject.Find("Fade Plane");
    }

    // Update is called once per frame
    void Update () {

        float bounceSpeed = 1;
        float bounceHeight = 0.1f;
        float wavePos = 2f;
        float rotSpeed = 1;
        float wavePos2 = 6 - wavePos;
        float rotHeight = 3f;
        transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + wavePos2) * rotSpeed) * rotHeight);

        //scale up and down
        if (checkIfDead.isDead == false)
            transform.localScale = Vector3.zero;

        // Grows 0.006 per frame, so reaching a maxSize of 0.6 takes 100 frames. Once tappable is
        // set, the press animation can move the scale below maxSize without restarting the
        // grow-in.
        if (checkIfDead.isDead == true && highScore.GetComponent<GUIText>().material.color.a >= 0.5f
            && transform.localScale.x < maxSize && tappable == false && PlayerPrefs.GetString("removeAds") == "false")
            transform.localScale += new Vector3(0.006f, 0.006f, 0.0f);

        if (transform.localScale.x >= maxSize)
            tappable = true;

        //check if over and up on this button

        //made this so that the button is in an "up" for one frame before checking the frame count, was having problems
        if (up == true && over == true && Time.frameCount == frameOnUp + 1)
        {
            // Clearing both flags stops the same release from counting again in later frames.
            up = false;
            over = false;

            tapped = true;
        }
        else
            tapped = false;

        if (tappable == true)
        {
            //button press animation
            if (gettingSmaller == true) //pressing down
            {
                if (gameObject.transform.localScale.x > minSize)
                    gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0.0f);
                else
                    gameObject.transform.localScale = new Vector3(minSize, minSize, 1.0f);
            }

            if (gettingBigger == true) //mouse up
            {
                if (gameObject.transform.localScale.x < maxSize)
                    gameObject.transform.localScale += new Vector3(scaleSpeed, scaleSpeed, 0.0f);
                else
                    gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1.0f);
            }
        }
    }

    void OnMouseDown()
    {
        gettingSmaller = true;
        gettingBigger = false;
    }

    /// <summary>
    /// Recording the frame delays the tap to the next Update instead of the current one.
    /// </summary>
    void OnMouseUp()
    {
        if (over == true)
        {
            up = true;
            frameOnUp = Time.frameCount;
        }

        gettingBigger = true;
        gettingSmaller = false;
    }

    void OnMouseOver()
    {
        over = true;
    }

    /// <summary>
    /// Leaving the button cancels a pending release as well as the hover.
    /// </summary>
    void OnMouseExit()
    {
        over = false;
        up = false;
    }
}
