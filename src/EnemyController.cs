/*
 * Tracks wave progress. When the spawn counter passes the wave size, it starts a larger and faster
 * wave, flags spin, advances a color index and may play a sound.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

	public int counter;
	public int waveNum;
	public int colorNum;
	public int enemiesInWave;
	public int totalEnemyCount;
	public float moveSpeed;
	public EnemySpawn enemySpawn;

	public bool spin;
	public ColorChange colorChange;
	public ResetScript resetScript;

	//sound
	public AudioClip speedUp;

	// Use this for initialization
	void Start () {
		counter = 0;
		waveNum = 1;
		colorNum = 7;
		enemiesInWave = 10;
		moveSpeed = -1.5f;
		spin = false;

		colorChange = gameObject.GetComponent<ColorChange>();
		enemySpawn = gameObject.GetComponent<EnemySpawn>();
	}
	
	// Update is called once per frame
	void Update () {
		if (counter > enemiesInWave) {
			spin = true;

			counter = 0;
			// In the first wave, counter must reach 11. Then the size becomes 10 + 2 = 12, waveNum
			// becomes 2 and speed becomes −1.95. spawnRate becomes −1 / (−1.95 × 0.45), about 1.14
			// seconds.
			enemiesInWave += waveNum * 2;
			waveNum++;
			moveSpeed -= 0.45f;
			enemySpawn.spawnRate = -1 / (moveSpeed * 0.45f);

			colorNum++;

			// colorNum starts at 7, so the first wave change wraps it to 0.
			if (colorNum > colorChange.levelColor.Length-1) {
				colorNum = 0;
			}

			//sfx
			if (PlayerPrefs.GetString("sfxOption") == "enabled") {
				AudioSource.PlayClipAtPoint(speedUp, new Vector3(0,0,-10));
			}
		}
	}
}
