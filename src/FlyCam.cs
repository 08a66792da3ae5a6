/*
 * Each frame pins the camera to one fixed local position and sets its field of view and downward
 * pitch from the screen orientation: narrower and shallower in landscape, wider and steeper in
 * portrait.
 */
using UnityEngine;


public class FlyCam : MonoBehaviour
{ 


    public float turningRate = 10f;
    public Quaternion _targetRotation = Quaternion.identity;

    public float camerapan;

    public static int trailing;
    public static float trailpoint;

    private void start()
    {
        trailing = 0;
        trailpoint = 0;

    }

    private void Update()
    {
        if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            Camera.main.fieldOfView = 75;

            transform.localPosition = new Vector3(-20, 0, 4065);
            transform.eulerAngles = new Vector3(25, 90, 0);
        }

        // Upside-down portrait and face orientations match neither branch, so the camera keeps its
        // last pose.
        if (Screen.orientation == ScreenOrientation.Portrait)
        {
            transform.localPosition = new Vector3(-20, 0, 4065);
            Camera.main.fieldOfView = 110;
            transform.eulerAngles = new Vector3(50, 90, 0);
        }
    }
}
