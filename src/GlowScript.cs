/*
 * Fades a white glow driven by the character's speed, the play state and a ship trigger. While
 * alive, opacity rises 0.04 per frame during play if speed is under 2 and the trigger reports
 * enter. It drops to 0 when not playing and falls 0.04 per frame while the trigger reports exit.
 * After death the material's alpha drains 0.04 per frame.
 */
using UnityEngine;

public class GlowScript : MonoBehaviour {
	public float opacity;
	public GameObject character1;
	private PlayerController playerController;
	public GameObject playButton;
	private PlayButtonScript playButtonScript;
	public GameObject camera;
	private CheckIfDead checkIfDead;
	public GameObject shipTriggerObject;
	private ShipTrigger shipTrigger;
	// Use this for initialization
	void Start () {
		opacity = 0.0f;
		character1 = GameObject.Find ("Character1");
		playerController = character1.GetComponent<PlayerController>();
		camera = GameObject.Find ("Main Camera");
		checkIfDead = camera.GetComponent<CheckIfDead>();
		playButton = GameObject.Find ("Play Button");
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
		shipTrigger = shipTriggerObject.GetComponent<ShipTrigger>();
	}
	
	// Update is called once per frame
	void Update () {
		if(checkIfDead.isDead == false)
		{
			if(Mathf.Abs (playerController.velocity) < 2f && playButtonScript.isPlaying == true)
			{
				if(shipTrigger.enter == true && opacity < 1f)
				{
					opacity += 0.04f;
				}
			}
			else if (playButtonScript.isPlaying == false)
			{
				opacity = 0.0f;
			}
			// Runs after the rise, so with enter and exit both set the two steps cancel within a
			// frame.
			if(shipTrigger.exit == true && opacity > 0f)
			{
				opacity -= 0.04f;
			}
			GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, opacity);
		}
		else
		{
			if(GetComponent<Renderer>().material.color.a > 0f)
			{
				GetComponent<Renderer>().material.color -= new Color(0f, 0f, 0f, 0.04f);
			}
		}
	}
}
