/*
 * Moves each enemy diagonally at the shared wave speed from EnemyController, adds a sideways sine
 * sway for clones named Enemy3, and destroys enemies that reach y −7. After death, Enemy2 clones
 * slide sideways, and Enemy and Enemy3 clones drift along a diagonal picked at random for each
 * enemy. These death moves happen only while the enemy is within x ±5.11. Which behaviour applies
 * depends on the instantiated object's name.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour {
	float moveSpeed = 1.75f;
	float moveAmount = 1.3f;
	private float randDirection;
	public GameObject camera;
	private EnemyController enemyController;
	private EnemySpawn enemySpawn;
	private CheckIfDead checkIfDead;

	public GameObject character1;
	
	public bool addToCount;
	private float offsetAmount;

	// Use this for initialization
	void Start () {
		offsetAmount = Random.Range(0f, 6f);

		addToCount = true;

		randDirection = Random.Range(0f, 1f);

		camera = GameObject.Find("Main Camera");
		enemyController = camera.GetComponent<EnemyController>();
		enemySpawn = camera.GetComponent<EnemySpawn>();
		checkIfDead = camera.GetComponent<CheckIfDead>();

		character1 = GameObject.Find("Character1");
	}
	
	// Update is called once per frame
	void Update () {
		// moveSpeed is negative, so local x and y both decrease. Time.deltaTime % 1 leaves
		// deltaTime unchanged unless a frame takes a second or more.
		transform.Translate(new Vector3(enemyController.moveSpeed, enemyController.moveSpeed, 0) * (Time.deltaTime % 1));

		//SINE WAVE START
		if (!checkIfDead.isDead && this.name == "Enemy3(Clone)") {
			// offsetAmount in 0–6 gives each Enemy3 its own phase. x is set outright, so the enemy
			// swings between −1.3 and 1.3.
			transform.position = new Vector3(Mathf.Sin((Time.timeSinceLevelLoad + offsetAmount) * moveSpeed) * moveAmount, transform.position.y, transform.position.z);
		}
		//SINE WAVE END

		if (transform.position.y <= -7) {
			Destroy (gameObject);
		}

		//MOVE TOWARD CENTER START
		if (checkIfDead.isDead && this.name == "Enemy2(Clone)") {
			if (transform.position.x < 0 && transform.position.x > -5.11f) {
				transform.Translate(0.07f, 0, 0);
			} else if (transform.position.x > 0 && transform.position.x < 5.11f) {
				transform.Translate(0.07f, 0, 0);
			}
		}
		//MOVE TOWARD CENTER END

		//GO OFF RANDOM ORIENTED PATH START
		if (checkIfDead.isDead) {
			if (this.name == "Enemy(Clone)" || this.name == "Enemy3(Clone)") {
				// randDirection of 0.5 or more picks the (+, −) diagonal and lower values pick (−,
				// +), each about half the time.
				if (transform.position.x >= -5.11f && transform.position.x <= 5.11 && randDirection >= 0.5f) {
					transform.Translate(0.05f, -0.05f, 0);
				} else if (transform.position.x >= -5.11f && transform.position.x <= 5.11 && randDirection < 0.5f) {
					transform.Translate(-0.05f, 0.05f, 0);
				}
			}
		}
		//GO OFF RANDOM ORIENTED PATH END
	}
}
