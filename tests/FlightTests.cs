/*
 * Drives the flying scene through Game. Each test starts a fresh save, sets any
 * SerializedData.g_data values it needs, and runs 62 frames, which carry the run past the intro
 * into flight. It then checks the built plane, the Playermover statics, the cameras, the timed
 * effects, click rays and the pedal slider. Orientation commands and single frames alternate to
 * show which values are worked out again each frame. State lives in statics, so each test calls
 * Game.Start first.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class FlightTests
{
    static Transform Plane => GameObject.Find("plane").transform;

    [Fact]
    public void Flight_BuildsTheSavedPlaneAndScalesItByOrientation()
    {
        Game.Start();
        // g_data is changed in memory only, without g_Save, so these values act on the flight
        // scene built within this same run.
        SerializedData.g_data.g_0_Radiatorbought = 1;
        SerializedData.g_data.g_Enginey = 0.9f;
        SerializedData.g_data.g_Enginelength = 1.2f;
        SerializedData.g_data.g_MaxSpeed = 500;
        Game.Run("frames 62");

        // Under lists the plane's direct children in Engine.Objects order, so this also fixes the
        // order in which they are created.
        Assert.Equal(new[] { "radiator0", "wingobject", "fuselageobject", "engineobject", "floatobject", "empobject" }, Game.Under("plane"));
        Game.Near(0, 0.9f, 0.8f, Game.Part("radiator0").localPosition);
        Game.Near(0, 0.9f, 0, Game.Part("engineobject").localPosition);
        Game.Near(0, 1, -5, Game.Part("empobject").localPosition);
        Assert.Equal(5, Playermover.rotatespeed);
        Assert.Equal(270, Playermover.fuel);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // In portrait the plane has scale 2. The orientation commands below show that the scale
        // follows the device each frame: 1 in landscape, and back to 2.
        Game.Near(2, 2, 2, Plane.localScale);

        Game.Run("orientation LandscapeLeft", "frames 1");
        Game.Near(1, 1, 1, Plane.localScale);
        Game.Run("orientation Portrait", "frames 1");
        Game.Near(2, 2, 2, Plane.localScale);
    }

    [Fact]
    public void Flight_ReversedEngineMovesTheRadiatorToTheEngine()
    {
        Game.Start();
        SerializedData.g_data.g_1_Radiatorbought = 1;
        SerializedData.g_data.g_Engine1angle = 180;
        SerializedData.g_data.g_Enginex = 0.3f;
        SerializedData.g_data.g_Enginey = 0.9f;
        Game.Run("frames 62");
        // With the engine turned 180 degrees, radiator1 takes the engine's x and y of 0.3 and 0.9,
        // and radiator0 is not present at all.
        Game.Near(0.3f, 0.9f, 0, Game.Part("radiator1").localPosition);
        Game.Near(0, 180, 0, Game.Part("engineobject").localEulerAngles);
        Assert.False(Game.Active("radiator0"));
    }

    [Fact]
    public void Flight_RollInputsDecayEachFrame()
    {
        Game.Start();
        Game.Run("frames 62");
        // These are set after flight has begun, so the next frame's update acts on them. 0.25
        // drops to 0.15, a loss of 0.1 in one frame, while 0 stays at 0 and does not go negative.
        Playermover.rollleft = 0.25f;
        Playermover.rollright = 0;
        Game.Run("frames 1");
        Assert.Equal(0.15f, Playermover.rollleft, 4);
        Assert.Equal(0, Playermover.rollright);
    }

    [Fact]
    public void FlightCameras_FollowTheOrientationAndTheBank()
    {
        Game.Start();
        Game.Run("frames 62");
        Transform flyCam = GameObject.Find("Main Camera").transform;
        Transform oldCam = GameObject.Find("FlyCamOld").transform;
        Assert.Equal(110, Camera.main.fieldOfView);
        Game.Near(-20, 0, 4065, flyCam.localPosition);
        Game.Near(50, 90, 0, flyCam.eulerAngles);

        // a pitch of 350 reads as -10: a pan of -150, trailed one unit toward zero
        Plane.eulerAngles = new Vector3(350, 0, 0);
        Game.Run("frames 1");
        Game.Near(-20, 4100, -75, oldCam.localPosition);
        Game.Run("orientation LandscapeRight", "frames 1");
        // LandscapeRight narrows the field of view from 110 to 75 and lowers the main camera's
        // first euler angle from 50 to 25 in the same frame.
        Assert.Equal(75, Camera.main.fieldOfView);
        Game.Near(25, 90, 0, flyCam.eulerAngles);
        // In landscape the old camera's z takes the opposite sign to the pitch reading: 350, read
        // as -10, gives 149, and 10 gives -149.
        Game.Near(-20, 4065, 149, oldCam.localPosition);

        Plane.eulerAngles = new Vector3(10, 0, 0);
        Game.Run("frames 1");
        Game.Near(-20, 4065, -149, oldCam.localPosition);
    }

    [Fact]
    public void FlightEffects_RunTheirFramesAndGo()
    {
        Game.Start();
        SerializedData.g_data.g_MaxSpeed = 599500;
        Game.Run("frames 62");
        // Before any change to the revs, the plume starts at 0.01 on each axis.
        Game.Near(0.01f, 0.01f, 0.01f, Game.Part("Plume").localScale);
        Assert.Equal("Monaco", GameObject.Find("island").GetComponent<TextMesh>().text);
        Assert.NotEqual(0, Game.Part("island").eulerAngles.y);
        // 50 degrees a frame: past 100 on the third
        Game.Run("frames 1");
        Assert.True(Game.Active("Manualrotator"));
        Game.Run("frames 1");
        Assert.False(Game.Active("Manualrotator"));

        // Counting from here, plummet is still present after 26 frames and gone after 27. Bigger,
        // at scale 2, then lasts 19 more frames and is gone on the 20th.
        Game.Run("frames 26");
        Assert.True(Game.Active("plummet"));
        Game.Run("frames 1");
        Assert.False(Game.Active("plummet"));
        Game.Near(2, 2, 2, Game.Part("Bigger").localScale);
        Game.Run("frames 19");
        Assert.True(Game.Active("Bigger"));
        Game.Run("frames 1");
        Assert.False(Game.Active("Bigger"));
    }

    [Fact]
    public void Flight_PlumeGrowsAndSpinsBelowHalfRevs()
    {
        Game.Start();
        Game.Run("frames 62");
        // revver is set for one frame only and then put back to 1 before the reads. The scale of
        // 0.5 and the 330-degree pitch were therefore taken during that frame, at a quarter of the
        // revs.
        Playermover.revver = 0.25f;
        Game.Run("frames 1");
        Playermover.revver = 1;
        Game.Near(0.5f, 0.5f, 0.5f, Game.Part("Plume").localScale);
        Game.Near(330, 0, 0, Game.Part("Plume").localEulerAngles);
    }

    [Fact]
    public void Layout_PlummetTakesTheLayoutScale()
    {
        Game.Start();
        // Loading flying again builds the layout anew. In portrait plummet gets 0.2, and after the
        // switch to landscape and the reloads it gets 0.1, half as big.
        Game.Run("frames 62", "scene flying", "frames 1");
        Game.Near(0.2f, 0.2f, 0.2f, Game.Part("plummet").localScale);
        Game.Run("orientation LandscapeLeft", "scene flying", "frames 2", "scene flying", "frames 1");
        Game.Near(0.1f, 0.1f, 0.1f, Game.Part("plummet").localScale);
    }

    [Fact]
    public void Click_LogsWhereTheRayHits()
    {
        Game.Start();
        Game.Run("frames 62", "click 540 960", "frames 1");
        // The output line that starts with a parenthesis is parsed as the hit point, which must
        // lie 5 units from the island's position, to one decimal place.
        string line = Game.Output.Split('\n').Last(l => l.StartsWith("("));
        // InvariantCulture keeps the decimal point fixed whatever the machine's locale.
        float[] point = line.Trim('(', ')', '\r').Split(", ").Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
        Vector3 island = Game.Part("island").position;
        Vector3 offset = new Vector3(point[0], point[1], point[2]) - island;
        Assert.Equal(5, System.Math.Sqrt(offset.x * offset.x + offset.y * offset.y + offset.z * offset.z), 1);

        Game.Run("click 0 1920", "frames 1");
        Assert.EndsWith("didn't hit anything", Game.Output.TrimEnd());
    }

    [Fact]
    public void PedalSlider_ScalesAndMovesThePedalAndKeepsTheValue()
    {
        Game.Start();
        // A slider value of 0.5 sets both the rescaler's scale and its position of (50, 20, 0).
        // Saving and restarting then shows that g_pedalscale was written to the save file.
        Game.Run("frames 62", "call rescaler.Get_Scale 0.5");
        Game.Near(0.5f, 0.5f, 0.5f, Game.Part("rescaler").localScale);
        Game.Near(50, 20, 0, Game.Part("rescaler").localPosition);
        SerializedData.g_data.g_Save();
        Game.Restart();
        Assert.Equal(0.5f, SerializedData.g_data.g_pedalscale);
    }
}
