/*
 * Drives the main-menu play button: each frame it bobs and tilts on sine waves, shrinks while
 * pressed and grows back on release. A click counts only when the mouse is released while still
 * over the button, and it sets isPlaying, which other scripts read. Once isPlaying is set, Update
 * slides this button and the help and leaderboards buttons toward x = -8 and the about and options
 * buttons toward x = 8. It also fades the logo and plays one randomly chosen tap clip once. Start
 * finds the other buttons and the logo by exact scene name.
 */
using UnityEngine;

public class PlayButtonScript : MonoBehaviour {

    /// <summary>
    /// Shared play flag. Start resets it only when the replay preference is exactly "false";
    /// otherwise it keeps its current value until a click sets it.
    /// </summary>
    public bool isPlaying;
    public float scaleSpeed;
    public float maxSize;
    public float minSize;
    /// <summary>
    /// Overwritten in Start with the current y, then used as the centre line of the vertical bob.
    /// </summary>
    public float defaultYPos;

    //control for stopping scaling while button press is happening
    bool gettingSmaller = false;
    bool gettingBigger = false;

    //control for small mouse movements when button pressed
    bool up = false;
    bool over = false;

    public GameObject aboutButton;
    public GameObject helpButton;
    public GameObject optionsButton;
    public GameObject leaderboardsButton;
    public GameObject logo;

    //SFX
    public AudioClip menuTap_1;
    public AudioClip menuTap_2;
    public AudioClip menuTap_3;
    public AudioClip menuTap_4;
    /// <summary>
    /// Random.Range with integer bounds excludes the upper bound, so Start picks 1 to 4, one value
    /// for each switch case.
    /// </summary>
    public int randomSFXNum;
    /// <summary>
    /// Latch that limits the tap clip to a single play; Update clears it after the first attempt.
    /// </summary>
    public bool playSFX;

    // Use this for initialization
    void Start () {

        defaultYPos = transform.position.y;

        if (PlayerPrefs.GetString("replay") == "false")
            isPlaying = false;

        //prevent scaling problem
        gettingSmaller = false;
        gettingBigger = false;

        up = false;
        over = false;

        randomSFXNum = Random.Range(1, 5);

        playSFX = true;

        aboutButton = GameObject.Find("AboutButton");
        helpButton = GameObject.Find("HelpButton");
        optionsButton = GameObject.Find("OptionsButton");
        leaderboardsButton = GameObject.Find("LeaderboardsButton");
        logo = GameObject.Find("Logo horizontal");

        // Starts at full size, so the grow-back step does nothing until a press has shrunk it.
        gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1.0f);

        // On a replay, the material alpha is set to 0, so the button is invisible while play runs.
        if (PlayerPrefs.GetString("replay") == "true")
            gameObject.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

    }

    // Update is called once per frame
    void Update () {

        float bounceSpeed = 1;
        float bounceHeight = 0.1f;
        float wavePos = 1.5f;
        float rotSpeed = 1;
        // With wavePos 1.5 this is 4.5, so the tilt wave runs out of phase with the bob wave.
        float wavePos2 = 6 - wavePos;
        float rotHeight = 1.5f;
        // With speed 1 and height 0.1, y swings between defaultYPos - 0.1 and defaultYPos + 0.1,
        // one cycle every 2π seconds of level time.
        transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + wavePos) * bounceSpeed) * bounceHeight + defaultYPos, transform.position.z);
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + wavePos2) * rotSpeed) * rotHeight);

        // Both flags are needed; OnMouseExit clears both, so dragging off the button before
        // releasing cancels the click.
        if (over == true && up == true)
            isPlaying = true;

        //button press animation
        if (gettingSmaller) //pressing down
        {
            // Steps down by scaleSpeed and then clamps. For example, from 1.0 with step 0.04 and
            // minSize 0.9 it goes 0.96, 0.92, 0.88, and the next frame sets it to 0.9.
            if (gameObject.transform.localScale.x > minSize)
                gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0.0f);
            else
                gameObject.transform.localScale = new Vector3(minSize, minSize, 1.0f);
        }

        if (gettingBigger) //mouse up
        {
            // Mirror of the shrink: it grows by scaleSpeed per frame and is held at maxSize once
            // it gets there.
            if (gameObject.transform.localScale.x < maxSize)
                gameObject.transform.localScale += new Vector3(scaleSpeed, scaleSpeed, 0.0f);
            else
                gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1.0f);
        }

        // Each frame moves an element 0.15 units until it passes x = ±8. The logo alpha drops 0.05
        // per frame, so an opaque logo fades out in about 20 frames.
        if (isPlaying == true)
        {
            //move play button left and right
            if (gameObject.transform.position.x > -8.0f)
                gameObject.transform.Translate(-0.15f, 0.0f, 0.0f);

            //move other buttons
            if (aboutButton.transform.position.x < 8.0f)
                aboutButton.transform.Translate(0.15f, 0.0f, 0.0f);

            if (helpButton.transform.position.x > -8.0f)
                helpButton.transform.Translate(-0.15f, 0.0f, 0.0f);

            if (optionsButton.transform.position.x < 8.0f)
                optionsButton.transform.Translate(0.15f, 0.0f, 0.0f);

            if (leaderboardsButton.transform.position.x > -8.0f)
                leaderboardsButton.transform.Translate(-0.15f, 0.0f, 0.0f);

            //fade out logo on play
            if (logo.GetComponent<Renderer>().material.color.a > 0.0f)
                logo.GetComponent<Renderer>().material.color -= new Color(0, 0, 0, 0.05f);

        }

        //start SFX
        if (playSFX == true && isPlaying == true && PlayerPrefs.GetString("replay") == "false" && PlayerPrefs.GetString("sfxOption") == "enabled")
        {
            // Runs only when replay is exactly "false" and sfxOption is exactly "enabled".
            // PlayClipAtPoint spawns its own temporary source at (0, 0, -10).
            switch (randomSFXNum)
            {
                case 1:
                    AudioSource.PlayClipAtPoint(menuTap_1, new Vector3(0.0f, 0.0f, -10.0f));
                    break;
                case 2:
                    AudioSource.PlayClipAtPoint(menuTap_2, new Vector3(0.0f, 0.0f, -10.0f));
                    break;
                case 3:
                    AudioSource.PlayClipAtPoint(menuTap_3, new Vector3(0.0f, 0.0f, -10.0f));
                    break;
                case 4:
                    AudioSource.PlayClipAtPoint(menuTap_4, new Vector3(0.0f, 0.0f, -10.0f));
                    break;
                default:
                    print("randomSFXNum is out of bounds");
                    break;
            }
            // Cleared even in the out-of-range case, so the clip does not repeat while isPlaying
            // stays true.
            playSFX = false;
        }
    }

    void OnMouseDown()
    {
        gettingSmaller = true;
        gettingBigger = false;
    }

    /// <summary>
    /// The release always starts the grow-back, but it marks a click only when the pointer is still
    /// over the button.
    /// </summary>
    void OnMouseUp()
    {
        if (over == true)
            up = true;

        gettingBigger = true;
        gettingSmaller = false;
    }

    /// <summary>
    /// Unity calls this every frame the pointer is over the collider, so over stays true until
    /// OnMouseExit.
    /// </summary>
    void OnMouseOver()
    {
        over = true;
    }

    /// <summary>
    /// Clearing up means a release recorded earlier cannot complete a click after the pointer comes
    /// back.
    /// </summary>
    void OnMouseExit()
    {
        over = false;
        up = false;
    }
}
