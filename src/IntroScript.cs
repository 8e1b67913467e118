using UnityEngine;

/// <summary>
/// Marks the intro as seen and moves to the first-play help after six seconds.
/// </summary>
public class IntroScript : MonoBehaviour {
	void Update () {
		//'firstPlay' takes the user to intro for their first play, skips it for future plays
		PlayerPrefs.SetString("firstPlay", "false");
		if(Time.timeSinceLevelLoad >= 6.0f)
		{
			Application.LoadLevel("HelpFirstPlay");
		}
	}
}
