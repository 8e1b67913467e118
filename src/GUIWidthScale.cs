/*
 * Sets the Y scale to a sixth of width over height; a 16:9 screen gives about 0.30.
 */
using UnityEngine;

public class GUIWidthScale : MonoBehaviour {
	// Use this for initialization
	void Start () {
		float aspectRatio = Screen.width*1.0f/(Screen.height*1.0f);
		transform.localScale = new Vector3(transform.localScale.x, aspectRatio/6.0f, transform.localScale.z);
	}
}
