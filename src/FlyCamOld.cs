/*
 * Each frame turns the pitch of turnbankee into an offset, camerapan, and moves the camera along
 * local z by it, with field of view and angle chosen by screen orientation.
 */
using UnityEngine;

public class FlyCamOld : MonoBehaviour {

    public GameObject turnbankee;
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
        // Euler x comes back in 0 to 360, so angles above 180 map to negative pitch: 350 gives
        // -10, then camerapan -150.
        if(turnbankee.transform.eulerAngles.x > 180)
        {
            float pitch = 0 - (360 - turnbankee.transform.eulerAngles.x);

            camerapan = pitch * 15;
        
        }
        else
        {
            camerapan = turnbankee.transform.eulerAngles.x * 15;
        }


        // trailpoint is reset from camerapan every frame and moved one unit toward zero, so -150
        // becomes -149 and landscape puts the camera at z 149.
        trailpoint = camerapan;
        if (trailpoint > 0)
        {
            trailpoint -= 1;
        }


        if (trailpoint < 0)
        {
            trailpoint += 1;
        }

        if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            Camera.main.fieldOfView = 75;

            transform.localPosition = new Vector3(-20, 4065, -trailpoint);
            transform.eulerAngles = new Vector3(25, 90, 0);
        }

        if (Screen.orientation == ScreenOrientation.Portrait)
        {
           // Portrait uses half of camerapan without the nudge, so -150 gives z -75.
           transform.localPosition = new Vector3(-20, 4100, camerapan/2); 
            Camera.main.fieldOfView = 110;
            transform.eulerAngles = new Vector3(50, 90, 0);
        }
    }
}
