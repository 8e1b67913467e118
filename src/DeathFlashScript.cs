using UnityEngine;

public class DeathFlashScript : MonoBehaviour {
	private bool flashing;

	public GameObject camera;
	private CheckIfDead checkIfDead;

	// Use this for initialization
	void Start () {
		flashing = true;
		GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);

		camera = GameObject.Find("Main Camera");
		checkIfDead = camera.GetComponent<CheckIfDead>();
	}
	
	// Update is called once per frame
	void Update () {
		// On death the plane moves in front to z −8 and fades from white by 0.05 alpha per frame,
		// about 20 frames; once clear it goes back to z 4 and the flash ends.
		if (checkIfDead.isDead && flashing && GetComponent<Renderer>().material.color.a > 0f) {
			this.transform.position = new Vector3(0,0,-8);
			GetComponent<Renderer>().material.color -= new Color(0, 0, 0, 0.05f);
		} else if (checkIfDead.isDead && GetComponent<Renderer>().material.color.a <= 0f) {
			this.transform.position = new Vector3(0,0,4);
			flashing = false;
		}
	}
}
