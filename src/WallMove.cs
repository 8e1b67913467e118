/*
 * Slides a wall in toward its resting spot during play and back out after death, moving a fixed
 * step each frame. Start looks up the play and death flags by object name, and Update reads them
 * every frame.
 */
using UnityEngine;

// Controls the wall animation and the wall position when the player is dead

public class WallMove : MonoBehaviour
{
    private bool isLeftWall;
    public GameObject playButton;
    private PlayButtonScript playButtonScript;
    public GameObject camera;
    private CheckIfDead checkIfDead;

    private void Start() {
        playButton = GameObject.Find("Play Button");
        playButtonScript = playButton.GetComponent<PlayButtonScript>();
        camera = GameObject.Find("Main Camera");
        checkIfDead = camera.GetComponent<CheckIfDead>();

        // The side is fixed once from the starting x, and a wall starting at exactly 0 counts as
        // the right wall.
        if (transform.position.x < 0) {
            isLeftWall = true;
        } else {
            isLeftWall = false;
        }
    }

    private void Update() {
        if (playButtonScript.isPlaying && !checkIfDead.isDead) {
            // Steps 0.15 per frame until reaching -3, then snaps to (-3, 0, -2) to cancel any
            // overshoot. The right wall below mirrors this.
            if (isLeftWall && transform.position.x < -3) {
                gameObject.transform.Translate(0.15f, 0f, 0f);
            } else if (isLeftWall) {
                gameObject.transform.position = new Vector3(-3.0f, 0f, -2.0f);
            }

            if (!isLeftWall && transform.position.x > 3) {
                gameObject.transform.Translate(-0.15f, 0f, 0f);
            } else if (!isLeftWall) {
                gameObject.transform.position = new Vector3(3.0f, 0f, -2.0f);
            }
        } 
        
        // The outward slide has no snap, so it stops on the first step that passes ±6. For
        // example, from -3 it takes 60 steps.
        if (checkIfDead.isDead) {
            if (isLeftWall && transform.position.x > -6) {
                gameObject.transform.Translate(-0.05f, 0f, 0f);
            } 

            if (!isLeftWall && transform.position.x < 6) {
                gameObject.transform.Translate(0.05f, 0f, 0f);
            }
        }
    }
}
