/*
 * Tracks whether the ship is inside a collider tagged "Trigger": entering sets enter and clears
 * exit, and leaving does the reverse. While inside, the particle object moves by -moveSpeed on z
 * each frame until it passes -6. On exit, or when player 1 is dead, it moves back until it passes
 * 1.
 */
using UnityEngine;

public class ShipTrigger : MonoBehaviour {

    public float moveSpeed = 0.5f;
    public GameObject particles;

    public bool enter;
    public bool exit;

    public GameObject player;
    PlayerController playerController;

    public GameObject playButton;
    PlayButtonScript playButtonScript;

    public GameObject theScore;
    Score score;

	// Use this for initialization
	void Start () 
    {
        particles = GameObject.Find("Collision Particles");
        player = GameObject.Find("Character1");
        playerController = player.GetComponent<PlayerController>();
        theScore = GameObject.Find("Score");
        score = theScore.GetComponent<Score>();
        playButton = GameObject.Find("Play Button");
        playButtonScript = playButton.GetComponent<PlayButtonScript>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (enter == true)
        {
            // The check runs before the move, so z can overshoot by one step. For example, from
            // -5.8 with step 0.5 it ends at -6.3.
            if (particles.transform.position.z >= -6.0f)
                particles.transform.Translate(0.0f, 0.0f, moveSpeed * -1.0f);
        }

        if (exit == true || playerController.dead == true)
        {
            if (particles.transform.position.z <= 1.0f)
                particles.transform.Translate(0.0f, 0.0f, moveSpeed);
        }

        // The bonus is per frame, not per second: at 60 fps one second inside adds 6 to
        // extraPoints, which Score rounds up into the score.
        if (enter == true && playButtonScript.isPlaying == true)
            score.extraPoints += 0.1f;

	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Trigger")
        {
            enter = true;
            exit = false;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Trigger")
        {
            enter = false;
            exit = true;
        }
    }
}
