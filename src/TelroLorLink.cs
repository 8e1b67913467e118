/*
 * Opens an external page when a press ends over this object, and fades an arrow in while the press
 * is held and out afterwards. The mouse callbacks only set flags. Update does the fading, promotes
 * over plus up to tapped, opens the page, and resets the flags so that one release opens it once.
 */
using UnityEngine;

public class TelroLorLink : MonoBehaviour
{
    public float opacitySpeed;
    public float maxOpacity;
    public float minOpacity;

    private bool gettingMoreOpaque;
    private bool gettingLessOpaque;

    private bool up;
    private bool over;
    public bool tapped;
    public GameObject arrow;

    // Use this for initialization
    void Start ()
    {
        up = false;
        over = false;
        tapped = false;
        gettingMoreOpaque = false;
        gettingLessOpaque = false;
        // The arrow is invisible until a press.
        arrow.gameObject.GetComponent<Renderer> ().material.color = new Color (1, 1, 1, 0);
    }
    
    // Update is called once per frame
    void Update ()
    {
        if (over && up) {
            tapped = true;
        }
        
        if (gettingLessOpaque && arrow.gameObject.GetComponent<Renderer> ().material.color.a > minOpacity) {
            arrow.gameObject.GetComponent<Renderer> ().material.color -= new Color (0, 0, 0, opacitySpeed);
        }
        
        // The increase is per frame, not per second, and it stops on the first frame alpha reaches
        // or passes maxOpacity.
        if (gettingMoreOpaque && arrow.gameObject.GetComponent<Renderer> ().material.color.a < maxOpacity) {
            arrow.gameObject.GetComponent<Renderer> ().material.color += new Color (0, 0, 0, opacitySpeed);
        }
        
        if (tapped) {
            Application.OpenURL ("http://studio.example");
            tapped = false;
            over = false;
            up = false;
        }
    }
    
    void OnMouseDown ()
    {
        gettingMoreOpaque = true;
        gettingLessOpaque = false;
    }
    
    void OnMouseUp ()
    {
        // A release counts only while the pointer is still over the object and no tap is waiting.
        if (over && !tapped) {
            up = true;
        }
        
        gettingLessOpaque = true;
        gettingMoreOpaque = false;
    }
    
    void OnMouseOver ()
    {
        over = true;
    }
    	
    void OnMouseExit ()
    {
        over = false;
        up = false;
    }
}
