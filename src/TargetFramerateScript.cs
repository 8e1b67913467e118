using UnityEngine;

public class TargetFramerateScript : MonoBehaviour {

	// Use this for initialization
	void Awake () {

        // Sets the frame rate the game asks for, at 60 frames per second.
        Application.targetFrameRate = 60;
	
	}
}
