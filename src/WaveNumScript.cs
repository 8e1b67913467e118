using UnityEngine;

/// <summary>
/// Shows the wave as a row of dots that bobs up and back down on each new wave, switches to a
/// number after wave 10, and shows "Wave N" on death.
/// </summary>
public class WaveNumScript : MonoBehaviour
{
	//access to other scripts
	private EnemyController enemyController;

	private CheckIfDead checkIfDead;

	public GameObject playButton;

	private PlayButtonScript playButtonScript;

	//movement stuff
	private bool movingUp;

	private bool movingDown;

	public float defaultYPos;

	public float deadYPos;

	private int localWaveNum;

	public GameObject camera;

	// Use this for initialization
	void Start ()
	{
		movingUp = false;
		movingDown = false;

		//storing default pos
		defaultYPos = transform.position.y;

		//initializes the numbers
		localWaveNum = 1;

		//hide wave number UI initially
		this.GetComponent<GUIText>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		
		//gets camera component
		enemyController = camera.GetComponent<EnemyController>();

		checkIfDead = camera.GetComponent<CheckIfDead>();

		playButtonScript = playButton.GetComponent<PlayButtonScript>();
	}
	
	// Update is called once per frame
	void Update ()
	{	
		//fade wave number UI in if the game is currently playing
		if(playButtonScript.isPlaying && !checkIfDead.isDead && this.GetComponent<GUIText>().material.color.a < 1.0f) {
			// Adds 0.01 alpha per frame, so a full fade-in takes about 100 frames and depends on
			// frame rate.
			this.GetComponent<GUIText>().material.color += new Color(0.0f, 0.0f, 0.0f, 0.01f);
		}

		// Comparing with the last seen wave starts exactly one bob per wave increase; a jump of
		// several waves still starts only one.
		if(enemyController.waveNum > localWaveNum) {
			movingUp = true;
			localWaveNum = enemyController.waveNum;
		}

		//move up
		if(movingUp && transform.position.y < 1.05f) {
			// Moves 0.005 per frame until y reaches 1.05, so the bob height depends on where the
			// text starts.
			transform.position += new Vector3(0,0.005f,0);
		}
		
		//change text and start moving hyphen back down once it gets high enough
		if(transform.position.y >= 1.05f) {

			// Text is appended once per bob, at the top, so each wave up to 10 adds one dot.
			if(!checkIfDead.isDead) {
				//print the amount of circles based on which wave you're on...hacky method, but works lol
				if(enemyController.waveNum <= 10) {

					// Puts a gap before the sixth dot, grouping the dots as five and then five.
					if(enemyController.waveNum == 6) {
						this.GetComponent<GUIText>().text += "  ";
					}

					this.GetComponent<GUIText>().text += "•";
				}

				else {
					//switch to number format and change font size after 10 waves
					this.GetComponent<GUIText>().text = "-  " + enemyController.waveNum + "  -";
					// Smaller size than the 90 used on death.
					this.GetComponent<GUIText>().fontSize = 60;

				}
			}

			// Setting movingUp false here means the append above runs only on the frame y reaches
			// the top.
			movingDown = true;
			movingUp = false;
		}

		//move down
		if(movingDown && transform.position.y > defaultYPos) {
			transform.position -= new Vector3(0, 0.005f, 0);
		}
		else if(transform.position.y <= defaultYPos) {
			movingDown = false;
		}

		//moving the wave number UI down when dead
		if(checkIfDead.isDead) {
			// Runs every frame while dead, pinning the text at deadYPos and replacing the dots
			// with the final wave.
			transform.position = new Vector3(transform.position.x, deadYPos, transform.position.z);
			this.GetComponent<GUIText>().fontSize = 90;
			this.GetComponent<GUIText>().text = "Wave " + enemyController.waveNum;
		}
	}
}
