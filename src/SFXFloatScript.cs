using UnityEngine;

/// <summary>
/// Decorative object that bobs and sways with no input handling.
/// </summary>
public class SFXFloatScript : MonoBehaviour {

	public float defaultYPos;

	void Start () {
		defaultYPos = transform.position.y;
	}
	
	// Update is called once per frame

	void Update () {

		//float animation effect

		float amp = 1f; //amplitude/speed
		float yMax = 0.1f; //amount of bobbing
		// xOffset 2 gives rotOffset 4, which sets this object's phase apart from the music
		// decoration.
		float xOffset = 2f;
		float ampR = 1f;
		float zMax = 1.5f; //amount of rotation
		float rotOffset = 6f - xOffset;
		
		//Maintains the object's original x pos, y based on amp, yMax, and xOffset. z pos stays constant
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad + xOffset) * amp) * yMax + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Sin((Time.timeSinceLevelLoad + rotOffset) * ampR) * zMax); 

		
	}
}
