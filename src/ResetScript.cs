/*
 * Restarts a round in place when Fire1 is held after a death. It revives both characters, moves
 * them to fixed start points, and resets the wave settings, death flags, menu button flags and
 * score. wasReset is raised for the frame of the reset. CheckIfDead and EnemyController are read
 * from this same object, and the score text is found by the name "Score".
 */
using UnityEngine;

public class ResetScript : MonoBehaviour
{

    public bool wasReset;

    Vector3 player1Pos;
    Vector3 player2Pos;

    CheckIfDead checkIfDead;

    public EnemyController enemyController;

    public GameObject theScore;
    Score scoreScript;

    public GameObject menuButton;
    MenuButtonScript menuButtonScript;

    public GameObject player1;
    public GameObject player2;

    PlayerController player1Controller;
    PlayerController player2Controller;

    // Use this for initialization
    void Start()
    {

        wasReset = false;

        // Start points 1 unit apart around x = 0, at z = -4.
        player1Pos = new Vector3(-0.5f, -3.25f, -4f);
        player2Pos = new Vector3(0.5f, -3.25f, -4f);

        checkIfDead = gameObject.GetComponent<CheckIfDead>();

        enemyController = gameObject.GetComponent<EnemyController>();

        theScore = GameObject.Find("Score");
        scoreScript = theScore.GetComponent<Score>();

        menuButtonScript = menuButton.GetComponent<MenuButtonScript>();

        player1Controller = player1.GetComponent<PlayerController>();
        player2Controller = player2.GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        // wasReset holds from a reset until this script's next Update, so other scripts see it for
        // one frame.
        wasReset = false;
        // Reset sets isDead to false, so only the first frame of a held Fire1 after death triggers
        // it.
        if (checkIfDead.isDead == true && Input.GetButton("Fire1"))
        {
            Reset();
        }
    }

    void Reset()
    {
        wasReset = true;

        //player controller
        player1Controller.dead = false;
        player1Controller.isPlaying = true;

        player2Controller.dead = false;
        player2Controller.isPlaying = true;

        //player positions
        player1.transform.position = player1Pos;
        player2.transform.position = player2Pos;

        //wave unit generation
        enemyController.counter = 0;
        // Puts the wave state back to wave 1 with 10 enemies and moveSpeed -1.5.
        enemyController.enemiesInWave = 10;
        enemyController.waveNum = 1;
        enemyController.moveSpeed = -1.5f;

        enemyController.spin = false;

        //death state
        checkIfDead.isDead = false;
        checkIfDead.playDeathClip = true;

        //menu
        menuButtonScript.tappable = false;
        menuButtonScript.tapped = false;

        //scoring
        scoreScript.timer = 0.0f;
        // Zeroing timer, score and extraPoints together makes the Score formula restart from 0.
        scoreScript.score = 0;
        scoreScript.extraPoints = 0.0f;
    }
}
