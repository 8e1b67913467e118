/*
 * A play button drawn with a GUITexture. Pressing it shrinks its pixel inset for animTime seconds,
 * and releasing it grows the inset back and sets isPlaying. After release the object slides right
 * every frame until its x reaches 4, and then its texture component is removed. The press and
 * release animations share one timer.
 */
using UnityEngine;

public class OldPlayButtonScript : MonoBehaviour
{
    public bool isPlaying;
    private bool clicked;
    private float timer;
    private bool timerRunning;
    private float animTime;
    private bool gettingSmaller;
    private bool gettingBigger;

	// Use this for initialization
	private void Start()
    {
        isPlaying = false;
        timer = 0;
        animTime = 0.15f;
        gettingSmaller = false;
        gettingBigger = false;
    }
	
	// Update is called once per frame
	private void Update()
    {
        // Button press animation
		if(gettingSmaller == true)
        {
            // Both animations advance the same timer, so OnMouseUp resets it before the grow
            // starts.
            timer += Time.deltaTime;
            // Each frame the inset moves right 4 and narrows by 8, so its horizontal centre stays
            // fixed until animTime has passed.
            if (timer <= animTime)
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(gameObject.GetComponent<GUITexture>().pixelInset.x + 4, gameObject.GetComponent<GUITexture>().pixelInset.y + 1, gameObject.GetComponent<GUITexture>().pixelInset.width - 8, gameObject.GetComponent<GUITexture>().pixelInset.height - 3);
            else
            {
                timer = 0;
                gettingSmaller = false;
                // The shrink then snaps to the pressed size, still centred because -96 is half of
                // 192, as -128 is half of 256.
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(-96, 48, 192, 78);
            }
                
        }

        if(gettingBigger == true)
        {
            timer += Time.deltaTime;
            if (timer <= animTime)
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(gameObject.GetComponent<GUITexture>().pixelInset.x - 4, gameObject.GetComponent<GUITexture>().pixelInset.y - 1, gameObject.GetComponent<GUITexture>().pixelInset.width + 8, gameObject.GetComponent<GUITexture>().pixelInset.height + 3);
            else
            {
                timer = 0;
                gettingBigger = false;
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(-128, 40, 256, 102);
            }
        }

        // Once clicked
        if(clicked == true)
        {
            // After release the button drifts right 0.02 units per frame until its x reaches 4.
            if (gameObject.transform.position.x < 4)
            {
                gameObject.transform.Translate(0.02f, 0, 0);
            }

            else
            {
                // Remove the button's texture
                Destroy(gameObject.GetComponent<GUITexture>());
            }
        }
	}

    private void OnMouseDown()
    {
        gettingSmaller = true;
        gettingBigger = false;
    }

    // On click
    private void OnMouseUp()
    {
        isPlaying = true;
        clicked = true;
        timer = 0;
        gettingBigger = true;
        gettingSmaller = false;
    }
}
