/*
 * Counts how often character1 switches sides during live play, using a dead zone. A switch counts
 * when x drops below -0.3 while checkLeftSide is set, or rises above 0.3 while it is clear. Moving
 * within ±0.3 adds nothing, and the first count needs a move to the left.
 */
using UnityEngine;

public class SwitcharooScript : MonoBehaviour {

    public int switchCount;

    public bool checkLeftSide;

    public GameObject character1;

    public GameObject camera;
    CheckIfDead checkIfDead;

    public GameObject playButton;
    PlayButtonScript playButtonScript;

    // Use this for initialization
    void Start () {

        switchCount = 0;

        checkLeftSide = true;

        checkIfDead = camera.GetComponent<CheckIfDead>();

        playButtonScript = playButton.GetComponent<PlayButtonScript>();

    }
	
	// Update is called once per frame
	void Update () {

        if (playButtonScript.isPlaying == true && checkIfDead.isDead == false)
        {
            if (checkLeftSide == true && character1.transform.position.x < -0.3f)
            {
                switchCount += 1;
                checkLeftSide = false;
            }
            else if (checkLeftSide == false && character1.transform.position.x > 0.3f)
            {
                switchCount += 1;
                checkLeftSide = true;
            }
        }
   }
}
