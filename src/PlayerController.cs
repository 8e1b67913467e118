/*
 * Controls one of two jetpack characters; the object named "Character1" is player 1. In the menu
 * it sways the character on sine waves. In play it turns gravity on, pushes along x while Fire1 is
 * held and tilts the character by its horizontal velocity. Every physics step, the exhaust
 * particles switch between a thrust set and an idle set. Touching an object tagged "Enemy" marks
 * it dead and spawns death particles; from then on both characters are pulled down. Start reads
 * components from the assigned camera and play button.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

    float timer;
    float spinTimer;

    /// <summary>
    /// Horizontal force added each physics step while Fire1 is held; gScale decides its sign.
    /// </summary>
    public int jetpackForce = 75;
    public float velocity;
    /// <summary>
    /// Gravity scale read from the Rigidbody2D in Start. It is restored when play starts, because
    /// gravity is set to 0 outside play, and it also decides which way thrust pushes.
    /// </summary>
    public float gScale;

    public bool isPlaying;
    public bool dead;
    public bool isPlayer1;

    public GameObject player1;
    public GameObject player2;
    public GameObject particles;
    public GameObject deadParticles;
    public ParticleSystem smallParticles;
    public ParticleSystem bigParticles;
    public ParticleSystem hotParticles;
    public ParticleSystem smokeParticles;

    float defaultXScale;

    public GameObject playButton;
    PlayButtonScript playButtonScript;

    public GameObject camera;
    CheckIfDead checkIfDead;
    EnemyController enemyController;


    public SpriteRenderer renderer;

    // Use this for initialization
    void Start () {

        timer = 0.0f;
        spinTimer = 0.0f;

        isPlaying = true;
        dead = false;

        // Only an exact name match makes player 1; any other name follows the mirrored sway.
        if (name == "Character1")
            isPlayer1 = true;
        else
            isPlayer1 = false;

        // This turns off contacts between layers 9 and 10 for all of 2D physics, not only for this
        // object.
        Physics2D.IgnoreLayerCollision(9, 10);

        gScale = GetComponent<Rigidbody2D>().gravityScale;

        defaultXScale = transform.localScale.x;

        renderer = gameObject.GetComponent<SpriteRenderer>();

        checkIfDead = camera.GetComponent<CheckIfDead>();
        enemyController = camera.GetComponent<EnemyController>();

        playButtonScript = playButton.GetComponent<PlayButtonScript>();

    }
	
	// Update is called once per frame
	void FixedUpdate () {

        // Sampled once per step; it drives the tilt further down.
        velocity = GetComponent<Rigidbody2D>().velocity.x;

        float rotationFactor = 5.5f;
        float menuAnimSpeed = 4;
        float menuSideDistance = 0.7f;
        float menuRotationOffset = -25;
        float menuAnimWaveOffset = 0.4f;

        //menu swaying
        if (playButtonScript.isPlaying == false && dead == false)
        {
            // Player 2 negates the wave input, so the two characters mirror each other about x =
            // 0: when one is at +0.7 the other is at -0.7.
            if (isPlayer1)
            {
                // Sways ±0.7 units at angular speed 4, about one cycle per 1.57 s. The tilt of up
                // to 25 degrees uses a wave shifted 0.4 s ahead of the position.
                transform.position = new Vector3(Mathf.Sin(Time.time * menuAnimSpeed) * menuSideDistance, transform.position.y, transform.position.z);
                transform.eulerAngles = new Vector3(0, 0, Mathf.Sin((Time.time + menuAnimWaveOffset) * menuAnimSpeed) * menuRotationOffset);
            }
            else
            {
                transform.position = new Vector3(Mathf.Sin((Time.time * menuAnimSpeed) * -1) * menuSideDistance, transform.position.y, transform.position.z);
                transform.eulerAngles = new Vector3(0, 0, Mathf.Sin((Time.time + menuAnimWaveOffset) * menuAnimSpeed * -1) * menuRotationOffset);
            }

        }

        //if you are not playing, are not in the menu, and the game is not over, and you press the fire button, make the player start
        if (isPlaying == false && playButtonScript.isPlaying == false && checkIfDead.isDead == false)
        {
		    // This start needs the play button's isPlaying to be false, along with this character
		    // idle and the game not dead.
		    if (Input.GetButton ("Fire1"))
                isPlaying = true;
        }

        // Outside play the gravity scale is 0, so only explicit forces move the body.
        if (isPlaying == true && playButtonScript.isPlaying == true)
            GetComponent<Rigidbody2D> ().gravityScale = gScale;
        else
            GetComponent<Rigidbody2D>().gravityScale = 0;

        // With the default jetpackForce, a gScale above 0 gives a force of -75 on x; a gScale of
        // zero or below gives +75.
        if (Input.GetButton ("Fire1") && checkIfDead.isDead == false && playButtonScript.isPlaying == true)  
        {
            if (gScale > 0)
                GetComponent<Rigidbody2D>().AddForce(new Vector2(jetpackForce * -1.0f, 0.0f));
            else
                GetComponent<Rigidbody2D>().AddForce(new Vector2(jetpackForce, 0.0f));
        }

        //if just holding jetpack, off in game, and in menu
        if (Input.GetButton ("Fire1") && checkIfDead.isDead == false || playButtonScript.isPlaying == false)
        {
            smallParticles.emissionRate = 80;
            hotParticles.emissionRate = 200;
            hotParticles.startColor = new Color(hotParticles.startColor.r, hotParticles.startColor.g, hotParticles.startColor.b, 1.0f);
            bigParticles.emissionRate = 70;
            bigParticles.startColor = new Color(bigParticles.startColor.r, bigParticles.startColor.g, bigParticles.startColor.b, 1.0f);
            smokeParticles.emissionRate = 50;
            smokeParticles.startColor = new Color(smokeParticles.startColor.r, smokeParticles.startColor.g, smokeParticles.startColor.b, 1.0f);
        }
        else
        {
            //not holding jetpack
            smallParticles.emissionRate = 0;
            // The idle set turns the small particles off and lowers the other rates, with start
            // alpha between 0.4 and 0.5.
            hotParticles.emissionRate = 100;
            hotParticles.startColor = new Color(hotParticles.startColor.r, hotParticles.startColor.g, hotParticles.startColor.b, 0.5f);
            bigParticles.emissionRate = 30;
            bigParticles.startColor = new Color(bigParticles.startColor.r, bigParticles.startColor.g, bigParticles.startColor.b, 0.4f);
            smokeParticles.emissionRate = 30;
            smokeParticles.startColor = new Color(smokeParticles.startColor.r, smokeParticles.startColor.g, smokeParticles.startColor.b, 0.5f);
        }

        //ship rotation
        if (enemyController.spin == false)
        {
            // The tilt is -5.5 degrees per unit of x velocity; for example, velocity 2 gives -11
            // degrees. Outside play and death, the menu sway sets the angle instead.
            if ((isPlaying == true && playButtonScript.isPlaying == true) || checkIfDead.isDead == true)
                transform.eulerAngles = new Vector3(0, 0, velocity * -1.0f * rotationFactor);
        }
        else
        {
            // While spin is set, the character is held at zero rotation.
            transform.eulerAngles = Vector3.zero;
        }

        //freezing death
        if (dead == true)
        {
            // Every physics step after death, each character gets 25 units of downward force, and
            // the particle object is moved to y = -6.
            player1.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.0f, -1.0f * 25.0f));
            player2.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.0f, -1.0f * 25.0f));
            particles.transform.position = new Vector3(0, -6.0f, 0);
        }
    }

    void Update()
    {
        // Clears spin on this script's next Update, so other readers see it only if they run
        // before that.
        if (enemyController.spin == true)
            enemyController.spin = false;

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // The tag must match exactly; other collisions are ignored. A hit spawns deadParticles 0.3
        // below the character at z = -2.
        if (other.gameObject.tag == "Enemy")
        {
            isPlaying = false;
            dead = true;
            Instantiate (deadParticles, new Vector3(transform.position.x, transform.position.y - 0.3f, -2.0f), Quaternion.identity);
        }
    }
}
