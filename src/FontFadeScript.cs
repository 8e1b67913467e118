/*
 * Fades this GUIText in at 0.02 alpha per frame up to full opacity. Once the back button reports a
 * tap, it fades the text out at the same rate while the shared fade plane is still below full
 * opacity, so the text and the plane fade in step.
 */
using UnityEngine;

public class FontFadeScript : MonoBehaviour
{
    public GameObject fadePlane;

    public GameObject backButton;
    private BackButtonScript backButtonScript;

    // Use this for initialization
    void Start ()
    {
        GetComponent<GUIText>().material.color = new Color (1, 1, 1, 0);
        fadePlane = GameObject.Find ("Fade Plane");
        backButton = GameObject.Find ("BackButton");
        backButtonScript = backButton.GetComponent<BackButtonScript>();
    }

    // Update is called once per frame
    void Update ()
    {
        if (!backButtonScript.tapped && GetComponent<GUIText>().material.color.a < 1) {
            GetComponent<GUIText>().material.color += new Color (0, 0, 0, 0.02f);
        }

        if (backButtonScript.tapped && fadePlane.GetComponent <Renderer>().material.color.a < 1) {
            GetComponent<GUIText>().material.color -= new Color (0, 0, 0, 0.02f);
        }
    }
}
