/*
 * Shows a line at the point where the previous run ended, measured in enemies. On the first dead
 * frame it saves the enemy total as "lastDistance". In a later run the line becomes visible after
 * one second of play and starts moving once the count nears that total. Touching the player
 * stretches and fades it and plays a sound once, and death widens and fades it.
 */
using UnityEngine;

public class LastDistance : MonoBehaviour {
	public bool setLineDistance;
	public bool moveLine;
	public bool triggered;
	public float timer;
	public float moveSpeedConstant;
	public GameObject camera;
	private CheckIfDead checkIfDead;
	private EnemyController enemyController;
	private EnemySpawn enemySpawn;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	public GameObject character1;
	public AudioClip linePass;
	public bool linePassed;
	
	// Use this for initialization
	void Start () {
		setLineDistance = true;
		moveLine = false;
		triggered = false;
		linePassed = false;
		timer = 0f;
		GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0f);
		checkIfDead = camera.GetComponent<CheckIfDead>();
		enemyController = camera.GetComponent<EnemyController>();
		enemySpawn = camera.GetComponent<EnemySpawn>();
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
	}
	
	// Update is called once per frame
	void Update () {
		// Drops 0.003 per wave from √2: wave 11 gives 1.414 - 0.030 = 1.384.
		moveSpeedConstant = Mathf.Sqrt(2f) - 0.003f*(enemyController.waveNum-1);
		if(timer > 1f && checkIfDead.isDead == false && triggered == false)
		{
			GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
		}
		if(playButtonScript.isPlaying == true && checkIfDead.isDead == false)
		{
			timer += Time.deltaTime;
			// With 50 stored, movement starts once the count exceeds 47.
			if(PlayerPrefs.HasKey("lastDistance") && 
			enemyController.totalEnemyCount > PlayerPrefs.GetInt("lastDistance") - 3)
			{
				moveLine = true;
			}
		}
		if(checkIfDead.isDead == true && setLineDistance == true)
		{
			PlayerPrefs.SetInt("lastDistance", enemyController.totalEnemyCount);
			setLineDistance = false;
		}
		if(checkIfDead.isDead == true)
		{
			transform.localScale += new Vector3(0.1f, 0f, 0f);
			if(GetComponent<Renderer>().material.color.a > 0f)
			{
				GetComponent<Renderer>().material.color -= new Color(0f, 0f, 0f, 0.03f);
			}
		}
		// Once the line is at or below y -7 this branch stops translating it, so it holds there.
		if(moveLine == true && transform.position.y > -7f)
		{
			transform.Translate(new Vector3(0f, enemyController.moveSpeed*moveSpeedConstant, 0f)*(Time.deltaTime%1f));
		}
		else if(transform.position.y <= -7f)
		{
			moveLine = false;
		}
		if(triggered == true)
		{
			transform.localScale += new Vector3(0f, 0.01f, 0f);
			GetComponent<Renderer>().material.color -= new Color(0f, 0f, 0f, 0.03f);
		}
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "Player") {
			triggered = true;
			if(PlayerPrefs.GetString("sfxOption") == "enabled" && linePassed == false)
			{
				AudioSource.PlayClipAtPoint(linePass, new Vector3(0,0,-10));
			}
			// Set after the check, so only the first contact plays the sound.
			linePassed = true;
		}
	}
}
