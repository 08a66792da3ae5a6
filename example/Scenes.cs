// The scenes, as Unity would load them from the game's scene files, which are not written: each
// puts the same objects and components in place in code.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // the hangar camera's viewpoints: position, then angles
    static readonly float[,] viewpoints = {
        { 0, 3, -12, 10, 0, 0 },    // 0 the whole plane
        { 2, 1, 4, 10, 210, 0 },    // 1 engine and propeller
        { 0, 8, 0, 90, 0, 0 },      // 2 wing
        { 6, 1, 0, 5, 270, 0 },     // 3 fuselage
        { 3, 2, -7, 10, 320, 0 },   // 4 empennage
        { 4, -2, 0, -15, 270, 0 },  // 5 floats
        { 2, 1, 2, 10, 240, 0 } };  // 6 radiators

    public static void LayOut(string name)
    {
        switch (name)
        {
            case "intro":
                new GameObject("SerializedData").AddComponent<SerializedData>();
                new GameObject("IntroPage").AddComponent<IntroPage>().ads = true;
                break;
            case "flash":
                new GameObject("FlashPage").AddComponent<FlashPage>();
                break;
            case "flying":
                new GameObject("Swiper").AddComponent<Swiper>();
                GameObject player = new GameObject("Player");
                GameObject plane = new GameObject("plane");
                plane.transform.parent = player.transform;
                player.AddComponent<Rigidbody>();
                player.AddComponent<Playermover>().Player = plane;
                GameObject mainCamera = new GameObject("Main Camera");
                mainCamera.tag = "MainCamera";
                mainCamera.AddComponent<Camera>();
                mainCamera.AddComponent<FlyCam>();
                new GameObject("FlyCamOld").AddComponent<FlyCamOld>().turnbankee = plane;
                new GameObject("Plume").AddComponent<Plume>();
                new GameObject("Manualrotator").AddComponent<Manualrotator>();
                // 50 units ahead of the main camera once FlyCam has placed it in portrait
                GameObject island = new GameObject("island");
                island.transform.position = new Vector3(12, -38, 4065);
                island.transform.localScale = new Vector3(10, 10, 10);
                island.AddComponent<Islandrotate>();
                island.AddComponent<TextMesh>();
                island.AddComponent<Placenamewriter>().placename = "Monaco";
                new GameObject("plummet").AddComponent<plummet>();
                new GameObject("Bigger").AddComponent<Bigger>();
                new GameObject("ClickAction").AddComponent<ClickAction>();
                new GameObject("rescaler").AddComponent<rescaler>().transform.localPosition = new Vector3(100, 40, 0);
                break;
            case "hangar":
                new GameObject("coathook");
                GameObject mover = new GameObject("hangarCameramover");
                hangarCameramover cameramover = mover.AddComponent<hangarCameramover>();
                cameramover.viewpoints = new Transform[7];
                for (int i = 0; i < 7; i++)
                {
                    cameramover.viewpoints[i] = new GameObject("viewpoint" + i).transform;
                    cameramover.viewpoints[i].position = new Vector3(viewpoints[i, 0], viewpoints[i, 1], viewpoints[i, 2]);
                    cameramover.viewpoints[i].eulerAngles = new Vector3(viewpoints[i, 3], viewpoints[i, 4], viewpoints[i, 5]);
                }
                new GameObject("hangarcanvas").AddComponent<hangarcanvas>().maincam = mover.AddComponent<Camera>();
                new GameObject("tips").AddComponent<tips>();
                break;
        }
        Fill();
    }

    /// <summary>
    /// Each GameObject, Text and Camera field that a component leaves to the inspector gets an
    /// object of the field's name under it, with that component; a GameObject carries an Image,
    /// as the canvas objects that these fields stand for do.
    /// </summary>
    static void Fill()
    {
        foreach (GameObject o in Engine.Objects.ToArray())
        {
            foreach (Component c in o.GetComponents<Component>())
            {
                foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type part = field.FieldType == typeof(GameObject) ? typeof(Image) : field.FieldType;
                    if (field.GetValue(c) != null || (part != typeof(Image) && part != typeof(Text) && part != typeof(Camera)))
                    {
                        continue;
                    }
                    GameObject filler = new GameObject(field.Name);
                    filler.transform.parent = c.transform;
                    Component added = filler.AddComponent(part);
                    field.SetValue(c, field.FieldType == typeof(GameObject) ? filler : added);
                }
            }
        }
    }
}
