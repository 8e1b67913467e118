using UnityEngine;

/// <summary>
/// Slides the object left and right around the x position it had at start, so the motion never
/// drifts.
/// </summary>
public class ArrowMoveScript : MonoBehaviour
{	
    public float defaultXPos;

    // Use this for initialization
    void Start()
    {
        defaultXPos = transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        float oscillationSpeed = 3;
        float oscillationHeight = 0.15f;

        // Sine of level time gives a sway of plus or minus 0.15 units, about one cycle every 2.1
        // seconds.
        transform.position = new Vector3 (Mathf.Sin (Time.timeSinceLevelLoad * oscillationSpeed) * oscillationHeight + defaultXPos, transform.position.y, transform.position.z);
    }
}
