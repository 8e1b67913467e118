using UnityEngine;

public class DeadParticleDestroy : MonoBehaviour {
	private float timer;

	// Use this for initialization
	void Start () {
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// Removes the object one second after the particle system's duration.
		if (timer > GetComponent<ParticleSystem>().duration + 1) {
			Destroy(gameObject);
		}
	}
}
