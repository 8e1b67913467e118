using UnityEngine;

/// <summary>
/// Empty component with no behaviour.
/// </summary>
public class ScreenshotScript : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
    }
}
