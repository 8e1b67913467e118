/*
 * Leaves the splash scene after 6 s, or after 1 s if Fire1 is held. It loads "Intro" when
 * firstPlay is "true" and "Main" otherwise.
 */
using UnityEngine;

public class PreIntroScript : MonoBehaviour {

	// Update is called once per frame
	void Update () {

		if (Time.timeSinceLevelLoad >= 6.0f || (Time.timeSinceLevelLoad >= 1.0f && Input.GetButton("Fire1")))
        {
            if (PlayerPrefs.GetString("firstPlay") == "true")
                Application.LoadLevel("Intro");
            else
                Application.LoadLevel("Main");
        }
	}
}
