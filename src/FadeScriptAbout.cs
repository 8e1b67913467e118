/*
 * Makes a plane at z = -8 clearer by 0.02 alpha per frame, which is about 50 frames starting from
 * full opacity. When alpha reaches zero, it moves the plane back to z = 2.
 */
using UnityEngine;

public class FadeScriptAbout : MonoBehaviour
{
    private bool faded;

    // Use this for initialization
    void Start ()
    {
        faded = false;
        gameObject.transform.position = new Vector3 (0, 0, -8);
    }

    void Update ()
    {
        if (!faded && GetComponent <Renderer>().material.color.a > 0) {
            GetComponent <Renderer>().material.color -= new Color (0, 0, 0, 0.02f);
        }

        if (GetComponent <Renderer>().material.color.a <= 0) {
            faded = true;
            gameObject.transform.position = new Vector3 (0, 0, 2);
        }
    }
}
