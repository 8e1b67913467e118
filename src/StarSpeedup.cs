/*
 * Gives the star particle system a speed burst whenever EnemyController's spin flag is seen. For
 * the first 0.5 s, it raises playbackSpeed by 0.15 per frame at half start size. Once the speed
 * reaches 3, it also switches to stretched rendering and resets the system's time each frame. It
 * then lowers the speed by 0.05 per frame back to 1, with normal size and billboard rendering, and
 * stops.
 */
using UnityEngine;

public class StarSpeedup : MonoBehaviour {

    float timer;

    public bool speedUp = false;

    public GameObject camera;
    EnemyController enemyController;

    float particleSize;

    ParticleSystemRenderer psr;

	// Use this for initialization
	void Start () {

        timer = 0f;

        speedUp = false;

        camera = GameObject.Find("Main Camera");

        enemyController = camera.GetComponent<EnemyController>();

        particleSize = GetComponent<ParticleSystem>().startSize;

        // Get the ParticleSystemRenderer
        psr = GetComponent<ParticleSystemRenderer>();


    }
	
	// Update is called once per frame
	void Update () {

        // spin is latched into speedUp so the burst continues after spin is cleared.
        if (enemyController.spin == true)
            speedUp = true;

        if (speedUp == true)
        {
            timer += Time.deltaTime;

            if (timer < 0.5f)
            {
                GetComponent<ParticleSystem>().playbackSpeed += 0.15f;
                GetComponent<ParticleSystem>().startSize = particleSize / 2.0f;

                // At 60 fps, starting from 1 the speed passes 3 after 14 frames (1 + 14 × 0.15 =
                // 3.1). It reaches about 5.5 by 0.5 s, and the wind-down then takes about 90
                // frames.
                if (GetComponent<ParticleSystem>().playbackSpeed >= 3f)
                {
                    psr.renderMode = ParticleSystemRenderMode.Stretch;
                    GetComponent<ParticleSystem>().time = 0.0f;
                    
                }
            }
            else
            {
                if (GetComponent<ParticleSystem>().playbackSpeed > 1f)
                {
                    GetComponent<ParticleSystem>().playbackSpeed -= 0.05f;
                    GetComponent<ParticleSystem>().startSize = particleSize;
                    psr.renderMode = ParticleSystemRenderMode.Billboard;
                }
                else
                {
                    // Snaps to exactly 1 so float drift from the 0.05 steps is removed before the
                    // burst ends.
                    GetComponent<ParticleSystem>().playbackSpeed = 1f;
                    timer = 0f;
                    speedUp = false;
                }
            }
            
        }

    }
}
