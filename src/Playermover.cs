/*
 * Builds the player's aircraft from saved customization data and updates a few shared flight
 * values each frame. Start copies speed and fuselage length from SerializedData.g_data into
 * statics, then calls the init_ methods. Each of them destroys its part by a fixed name and
 * instantiates a replacement from Resources, using a path built from saved type numbers, under
 * Player. Update sets the player's scale from Swiper.Layout, accumulates a tilt value and decays
 * the roll statics; Plume and Manualrotator read these statics.
 */
using UnityEngine;

public class Playermover : MonoBehaviour

{
    public GameObject Player;
    public float turnspeed;
    Rigidbody rb;
    public static GameObject[] islandarray;
    float howmuch;
    float count;
    /// <summary>
    /// Read by Plume; at its default of 1 the plume stays shrunk, since Plume only enlarges it
    /// below 0.5.
    /// </summary>
    public static float revver = 1;
    float travel;
    float timePassed;
    double miles;
    /// <summary>
    /// Set once in Start from the saved maximum speed; Manualrotator adds it to its spin rate.
    /// </summary>
    public static float rotatespeed;
    public static float playerheight;
    public static float playerbank;
    public static float fuel;


    float angle;

    public static float publicFuselagelength;

    public static float rollright;
    public static float rollleft;

    void Start()
    {
        rb = GetComponent<Rigidbody>();

        count = 0;

        rotatespeed = 0;
        // A saved maximum speed of 200 gives a rotatespeed of 2.
        rotatespeed = (SerializedData.g_data.g_MaxSpeed / 100);

        fuel = 270;

        // Must be set before init_Emp runs below, since that method reads it for the empennage
        // offset.
        publicFuselagelength = SerializedData.g_data.g_Fuselagelength;

        // Radiators read engine position and part types straight from the saved data, so they do
        // not need the engine or other parts to exist first.
        init_Radiator();
        init_Fuselage();
        init_Wing();
        init_Fuselage();
        init_Engine();
        init_Float();
        init_Emp();


    }

    void Awake()
    {
        // Keeps the device screen from dimming or locking while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

        void Update () {
       

        // Scale is reset to 1 every frame and doubled only while Swiper.Layout is 0, so a layout
        // change shows on the next frame.
        Player.transform.localScale = new Vector3(1f, 1f, 1f);

		if (Swiper.Layout == 0)
		{Player.transform.localScale = new Vector3(2f, 2f, 2f);}

        float deltaTime = Time.deltaTime;



      // Scaled by deltaTime: at rotatespeed 2 and 60 frames per second, each frame adds about
      // 0.0025.
      float tiltAroundZ = rotatespeed * deltaTime * 0.07541f; 

     

      count += tiltAroundZ;

     
     // Each roll value drops by 0.1 per frame regardless of frame time, and any value at or below
     // zero is set to 0.
     rollleft = rollleft > 0 ? rollleft - 0.1f: 0;
     rollright = rollright > 0 ? rollright - 0.1f: 0;

        }


    /// <summary>
    /// The old fuselage is found by the name given at the end, so renaming it would leave the old
    /// one in place.
    /// </summary>
    public void init_Fuselage()
    {

        Destroy(GameObject.Find("fuselageobject"));
        // The prefab path joins type and UV numbers: fuselage type 2 with UV type 1 loads f2uv1.
        GameObject newfuselage = (GameObject)Instantiate(Resources.Load("f" + SerializedData.g_data.g_Fuselagetype.ToString() + "uv" + SerializedData.g_data.g_FuselageUVtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0));
        // Parenting first makes the localPosition below relative to Player rather than the world.
        newfuselage.transform.parent = Player.transform;
        newfuselage.transform.localPosition = new Vector3(0, 0, 0);
        newfuselage.name = "fuselageobject";

    }


    /// <summary>
    /// Rebuilds up to eight radiator variants: every slot is destroyed by name first, then each
    /// whose bought flag equals 1 is loaded from a path keyed by fuselage, wing, engine or float
    /// type.
    /// </summary>
    public void init_Radiator()
    {

        Destroy(GameObject.Find("radiator0"));
        Destroy(GameObject.Find("radiator1"));
        Destroy(GameObject.Find("radiator2"));
        Destroy(GameObject.Find("radiator3"));
        Destroy(GameObject.Find("radiator4"));
        Destroy(GameObject.Find("radiator5"));
        Destroy(GameObject.Find("radiator6"));
        Destroy(GameObject.Find("radiator7"));
     

        if (SerializedData.g_data.g_0_Radiatorbought == 1)
        {
            
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad0_plane" + SerializedData.g_data.g_Fuselagetype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            // Radiators 0 and 1 sit at engine height, at z equal to engine x plus engine length
            // minus 0.4; Enginex 1 and length 2 give z 2.6.
            newrad.transform.localPosition = new Vector3(0, SerializedData.g_data.g_Enginey, SerializedData.g_data.g_Enginex + SerializedData.g_data.g_Enginelength - 0.4f);
            // With the engine turned 180 degrees, the radiator takes the same local position
            // init_Engine gives the engine.
            if (SerializedData.g_data.g_Engine1angle == 180) 
            {
            
                newrad.transform.localPosition = new Vector3(SerializedData.g_data.g_Enginex, SerializedData.g_data.g_Enginey, 0);
            }

         
            newrad.name = "radiator0";
        }


        if (SerializedData.g_data.g_1_Radiatorbought == 1)
        {
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad1_plane" + SerializedData.g_data.g_Fuselagetype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            newrad.transform.localPosition = new Vector3(0, SerializedData.g_data.g_Enginey, SerializedData.g_data.g_Enginex + SerializedData.g_data.g_Enginelength - 0.4f);
            if (SerializedData.g_data.g_Engine1angle == 180) 
            {
             
                newrad.transform.localPosition = new Vector3(SerializedData.g_data.g_Enginex, SerializedData.g_data.g_Enginey, 0);
            }

            newrad.name = "radiator1";
        }



        if (SerializedData.g_data.g_2_Radiatorbought == 1)
        {
          
            // Radiators 2 to 4 are chosen by wing type and stay at the Player origin.
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad2_plane" + SerializedData.g_data.g_Wingtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            newrad.transform.localPosition = new Vector3(0, 0, 0);
            newrad.name = "radiator2";
        }

        if (SerializedData.g_data.g_3_Radiatorbought == 1)
        {
          
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad3_plane" + SerializedData.g_data.g_Wingtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            newrad.transform.localPosition = new Vector3(0, 0, 0);
            newrad.name = "radiator3";
        }

        if (SerializedData.g_data.g_4_Radiatorbought == 1)
        {
          
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad4_plane" + SerializedData.g_data.g_Wingtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            newrad.transform.localPosition = new Vector3(0, 0, 0);
            newrad.name = "radiator4";
        }


        if (SerializedData.g_data.g_5_Radiatorbought == 1)
        {
           
            // The path for radiator 5 combines fuselage and engine types, such as
            // rad5_plane3_eng1.
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad5_plane" + SerializedData.g_data.g_Fuselagetype.ToString() + "_eng" + SerializedData.g_data.g_Enginetype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            newrad.transform.localPosition = new Vector3(0, 0, 0);
            newrad.name = "radiator5";
        }

        if (SerializedData.g_data.g_6_Radiatorbought == 1)
        {
          
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad6_plane" + SerializedData.g_data.g_Fuselagetype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            newrad.transform.localPosition = new Vector3(0, 0, 0);
            newrad.name = "radiator6";
        }

        if (SerializedData.g_data.g_7_Radiatorbought == 1)
        {
           
            GameObject newrad = (GameObject)Instantiate(Resources.Load("rad7_plane" + SerializedData.g_data.g_Floattype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(270, 90, 0));
            newrad.transform.parent = Player.transform;

            newrad.transform.localPosition = new Vector3(0, 0, 0);
            newrad.name = "radiator7";
        }

    }

    /// <summary>
    /// Places the engine at the saved x and y, yawed by Engine1angle, the angle the radiators test
    /// for 180.
    /// </summary>
    public void init_Engine()
    {

        Destroy(GameObject.Find("engineobject"));
        GameObject newengine = (GameObject)Instantiate(Resources.Load("e" + SerializedData.g_data.g_Enginetype.ToString() + "uv" + SerializedData.g_data.g_EngineUVtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0));
        newengine.transform.parent = Player.transform;
        newengine.transform.localPosition = new Vector3(SerializedData.g_data.g_Enginex, SerializedData.g_data.g_Enginey, 0);
        newengine.transform.localEulerAngles = new Vector3(0, SerializedData.g_data.g_Engine1angle, 0);
        newengine.name = "engineobject";

    }

    /// <summary>
    /// Replaces the wing with the prefab for the saved wing and UV types, at the Player origin.
    /// </summary>
    public void init_Wing()
    {

        Destroy(GameObject.Find("wingobject"));
        GameObject newwing = (GameObject)Instantiate(Resources.Load("w" + SerializedData.g_data.g_Wingtype.ToString() + "uv" + SerializedData.g_data.g_WingUVtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0));
        newwing.transform.parent = Player.transform;

        newwing.transform.localPosition = new Vector3(0, 0, 0);
        newwing.name = "wingobject";


    }

    public void init_Float()
    {

        Destroy(GameObject.Find("floatobject"));
        GameObject newfloat = (GameObject)Instantiate(Resources.Load("float" + SerializedData.g_data.g_Floattype.ToString() + "uv" + SerializedData.g_data.g_FloatUVtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0));
        newfloat.transform.parent = Player.transform;
        newfloat.transform.localPosition = new Vector3(0, 0, 0);
        newfloat.name = "floatobject";

    }

    public void init_Emp()
    {
     
        Destroy(GameObject.Find("empobject"));


        // Loaded from a path such as emp1uv0, built from the saved empennage and UV types.
        GameObject newemp = (GameObject)Instantiate(Resources.Load("emp" + SerializedData.g_data.g_Emptype.ToString() + "uv" + SerializedData.g_data.g_EmpUVtype.ToString()), new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0));
        newemp.transform.parent = Player.transform;

        // Placed behind the fuselage by its length and raised by the saved empennage height, as in
        // the hangar.
        newemp.transform.localPosition = new Vector3(0, SerializedData.g_data.g_Empennageheight, -publicFuselagelength);

        newemp.name = "empobject";
    }

}
