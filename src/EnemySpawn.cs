/*
 * Spawns enemy prefabs at y 5.5 on a timer while the player and the play button both report
 * playing and nobody is dead. Each spawn increments EnemyController.counter, which is how waves
 * advance. spawnRate is the number of seconds between spawns, and EnemyController rewrites it as
 * waves speed up. The mix of enemies Spawn creates depends on waveNum.
 */
using UnityEngine;

public class EnemySpawn : MonoBehaviour {
	public bool nowPlaying = false;
	public float spawnRate;
	public float maxDistance;
	private float timer = 0;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject player;
	private PlayerController playerController;

	public GameObject camera;
	private CheckIfDead checkIfDead;
	private EnemyController enemyController;

	public GameObject playButton;
	private PlayButtonScript playButtonScript;

	// Use this for initialization
	void Start () {
		// Turns off 2D physics collisions between layers 11 and 12.
		Physics2D.IgnoreLayerCollision(11, 12);

		// Starting the timer 0.6 seconds short of spawnRate makes the first spawn come 0.6 seconds
		// after play begins.
		timer = spawnRate - 0.6f;
		playerController = player.GetComponent<PlayerController>();

		camera = GameObject.Find("Main Camera");
		checkIfDead = camera.GetComponent<CheckIfDead>();
		enemyController = camera.GetComponent<EnemyController>();

		playButton = GameObject.Find ("Play Button");
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if (playerController.isPlaying && playButtonScript.isPlaying && !checkIfDead.isDead) {
			timer += Time.deltaTime;
			if (timer >= spawnRate) {
				Spawn ();
				enemyController.counter++;
				timer = 0;
			}
		}
	}

	void Spawn() {
		// From wave 2 on, half the spawns are a single enemy. The other half are an enemy1 at a
		// random x within maxDistance plus one enemy2 on a random side.
		if (enemyController.waveNum > 1) {
			if (Random.Range(0f, 1f) > 0.5) {
				enemyController.totalEnemyCount ++;
				// The chance of enemy3 grows with the wave, for example 3/20 = 15% in wave 3 and
				// 50% in wave 10.
				if (enemyController.waveNum >= 3 && Random.Range(0f, 1f) < enemyController.waveNum/20f) {
					Instantiate(enemy3, new Vector3(0, 5.5f, -1), Quaternion.Euler(0, 0, 45));
				} else {
					Instantiate (enemy1, new Vector3 (Random.Range(maxDistance * -1, maxDistance), 5.5f, -1), Quaternion.Euler(0, 0, 45));
				}
			} else {
				enemyController.totalEnemyCount ++;
				Instantiate (enemy1, new Vector3 (Random.Range(maxDistance * -1, maxDistance), 5.5f, -1), Quaternion.Euler(0, 0, 45));
				
				if (Random.Range(0f, 1f) > 0.5) {
					Instantiate (enemy2, new Vector3 (2.11f, 5.5f, -1), Quaternion.Euler(0, 0, 45));
				} else {
					Instantiate (enemy2, new Vector3 (-2.11f, 5.5f, -1), Quaternion.Euler(0, 180, 45));
				}
			}
		} else {
			// In wave 1, each spawn is either one enemy1 at x 0 or a pair of enemy2 at x ±2.11,
			// with the left one turned 180 degrees on y. totalEnemyCount rises by one either way.
			if (Random.Range(0f, 1f) > 0.5) {
				enemyController.totalEnemyCount ++;

				Instantiate (enemy1, new Vector3 (0, 5.5f, -1), Quaternion.Euler(0, 0, 45));
			} else {
				enemyController.totalEnemyCount ++;
				Instantiate (enemy2, new Vector3 (2.11f, 5.5f, -1), Quaternion.Euler(0, 0, 45));
				Instantiate (enemy2, new Vector3 (-2.11f, 5.5f, -1), Quaternion.Euler(0, 180, 45));
			}
		}
	}
}
