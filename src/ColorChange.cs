/*
 * Runs a hue animation on the background when the enemy controller sets spin. The hue starts
 * stepping each frame after 0.2 seconds and stops at one second, when the timer resets. HueShift
 * walks the color around the edges of the RGB cube. levelColor is sized here, and EnemyController
 * reads its length to wrap its color index.
 */
using UnityEngine;

public class ColorChange : MonoBehaviour {
	public Color[] levelColor;
	public float timer = 0;
	public bool changeColor = false;
	private EnemyController enemyController;
	public GameObject background;

	public GameObject lightWall_left;
	public GameObject lightWall_right;
	public GameObject enemy1;
	public GameObject enemy2;

	// Use this for initialization
	void Start () {
		levelColor = new Color[8];
		
		levelColor[0] = new Color (1, 1, 1, 1); // default
		levelColor[1] = new Color (0.6f, 1, 0.6f, 1); // green
		levelColor[2] = new Color (0, 0.7f, 1, 1); // blue
		levelColor[3] = new Color (0.2f, 0.4f, 1, 1); // indigo
		levelColor[4] = new Color (0.6f, 0.3f, 1, 1); // violet
		levelColor[5] = new Color (1, 0.4f, 0.4f, 1); // red
		levelColor[6] = new Color (1, 0.5f, 0.3f, 1); // orange
		levelColor[7] = new Color (1, 1, 0.5f, 1); // yellow

		timer = 0;
		changeColor = false;

		enemyController = gameObject.GetComponent<EnemyController>();

		background.GetComponent<Renderer>().material.color = new Color (0, 0.5f, 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
		if (enemyController.spin) {
			changeColor = true;
		}

		if (changeColor) {
			timer += Time.deltaTime;

			if (timer > 0.2f && timer < 1f) {
				background.GetComponent<Renderer>().material.color = HueShift(background.GetComponent<Renderer>().material.color);
			} else if (timer >= 1f) {
				timer = 0f;
				changeColor = false;
			}
		}
	}

	/// <summary>
	/// Each rule checks one edge of the hue cycle and moves the remaining channel by 0.02. For
	/// example, the starting background (0, 0.5, 1) matches r==0 &amp;&amp; b==1, so green rises
	/// toward cyan. It then matches r==0 &amp;&amp; g==1, so blue drains toward green.
	/// </summary>
	Color HueShift(Color c) {
		Color newColor = c;
		float inc = 0.02f;

		//all are clamped 0 to 1

		if (c.r == 1 &&
			c.g == 0) {
			newColor += new Color(0, 0, inc, 0);
		} 
		if (c.g == 0 &&
			c.b == 1) {
			newColor -= new Color(inc, 0, 0, 0);
		} 
		if (c.r == 0 &&
			c.b == 1) {
			newColor += new Color(0, inc, 0, 0);
		} 
		if (c.r == 0 &&
			c.g == 1) {
			newColor -= new Color(0, 0, inc, 0);
		} 
		if (c.g == 1 &&
			c.b == 0) {
			newColor += new Color(inc, 0, 0, 0);
		} 
		if (c.r == 1 &&
			c.b == 0) {
			newColor -= new Color(0, inc, 0, 0);
		} 
		// The clamps test the incoming color c, so a channel pushed past 0 or 1 is pulled back on
		// the next call, not on this one.
		if (c.r > 1) {
			newColor = new Color(1, newColor.g, newColor.b);
		}
		if (c.r < 0) {
			newColor = new Color(0, newColor.g, newColor.b);
		}
		if (c.g > 1) {
			newColor = new Color(newColor.r, 1, newColor.b);
		}
		if (c.g < 0) {
			newColor = new Color(newColor.r, 0, newColor.b);
		}
		if (c.b > 1) {
			newColor = new Color(newColor.r, newColor.g, 1);
		}
		if (c.b < 0) {
			newColor = new Color(newColor.r, newColor.g, 0);
		}

		return newColor;
	}
}
