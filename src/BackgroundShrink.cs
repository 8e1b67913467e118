/*
 * Once the play button reports playing, shrinks this object's x and z scale each frame by an
 * amount that grows with elapsed time, and stops after moveTime seconds. For example, at timer 0.5
 * and moveScale 0.01, each axis loses 0.01 that frame.
 */
using UnityEngine;

public class BackgroundShrink : MonoBehaviour {
	private float timer;
	public float moveTime;
	public float moveScale;

	public GameObject playButton;
	private PlayButtonScript playButtonScript;

	// Use this for initialization
	void Start () {
		timer = 0;

		playButton = GameObject.Find ("Play Button");
		playButtonScript = playButton.GetComponent<PlayButtonScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if (playButtonScript.isPlaying) {
			timer += Time.deltaTime;
			if (timer <= moveTime) {
				gameObject.transform.localScale -= new Vector3 (moveScale * timer * 2, 0, moveScale * timer * 2);
			}
		}
	}
}
