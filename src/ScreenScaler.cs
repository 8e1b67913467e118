using UnityEngine;

public class ScreenScaler : MonoBehaviour
{
    //variable for camera controlling the size of the orthographic projection
    public Camera camera;

    //variable for the screen ratio (height / width); 1.77777777 = 16 / 9
    float screenRatio; //done with # of pixel units stacked vertically / the same for horzontal

    /// <summary>
    /// For example a ratio of 16:9 (1.7778) gives 4.3859 * 1.7778 - 1 = 6.80, the same as the
    /// stored default camera size.
    /// </summary>
    const float RATIO_MULTIPLIER = 4.3859f;
    const float RATIO_OFFSET = -1.0f;

    float cameraSize;

    // Use this for initialization
    void Start()
    {
        //pixel / pixel
        screenRatio = Screen.height * 1.0f / Screen.width;
        
        //enforcing a minimum ratio of 1.7f, otherwise game is less playable
        if (screenRatio < 1.7f)
            screenRatio = 1.7f;

        cameraSize = RATIO_MULTIPLIER * screenRatio + RATIO_OFFSET;

        // The computed size is saved so that other scenes can read cameraSize.
        PlayerPrefs.SetFloat("cameraSize", cameraSize);

        camera.orthographicSize = PlayerPrefs.GetFloat("cameraSize");
    }
}
