// The start: does the engine's part. It lays out the first scene, then reads the player's
// commands from standard input, one a line, runs the frames and passes on the input.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Without an argument, saves go to a folder named save under the working directory. The loop
    /// ends at the end of input or once Application.Quit has set HasQuit, so a quit inside a frames
    /// command also stops the reading. A command that throws is reported, and the next line is
    /// read.
    /// </summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "save");
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // Reflection wraps whatever the called method throws in an exception of its own,
                // so the inner message is the one printed.
                Console.Error.WriteLine((e.InnerException ?? e).Message);
            }
        }
    }

    /// <summary>
    /// Saves go to that folder; the first scene is "intro".
    /// </summary>
    public static void Start(string folder)
    {
        // Clear comes first so that a second Start begins with an empty scene and an upright
        // device. LayOut must be set before any scene load, since EndFrame calls it.
        Engine.Clear();
        Engine.LayOut = Scenes.LayOut;
        // CreateDirectory also accepts a folder that already exists, so saves already there stay
        // in place.
        Application.persistentDataPath = Directory.CreateDirectory(folder).FullName;
        // No frame runs here: Awake has already run as each component was added, and Start waits
        // for the first frames command.
        Scenes.LayOut("intro");
    }

    public static void Run(string line)
    {
        // A line splits into at most three words, and the third keeps the rest of the line with
        // its spaces, so "set Type.field a b" sets "a b". A missing word throws
        // IndexOutOfRangeException, which Main reports.
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? "" : words[0])
        {
            case "":
                break;
            case "frames":
                // A count of zero or less runs no frame, and the loop stops early once a frame
                // quits.
                for (int i = int.Parse(words[1]); i > 0 && !Engine.HasQuit; i--)
                {
                    Engine.RunFrame();
                }
                break;
            case "scene":
                // as the build's scene list loads it: at once
                SceneManager.LoadScene(words[1]);
                // EndFrame lays out any pending scene load now, so the next command sees the new
                // scene without a frame having run.
                Engine.EndFrame();
                break;
            case "orientation":
                // Names are case-sensitive, and a number such as 3 also parses as the matching
                // value.
                Screen.orientation = Enum.Parse<ScreenOrientation>(words[1]);
                break;
            case "key":
                Engine.HoldKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "click":
                Engine.Click(Number(words[1]), Number(words[2]));
                break;
            case "call":
                Component target = Find(words[1], out string method);
                // GetMethod finds only public methods, and overloads with the same name throw
                // AmbiguousMatchException. A method with parameters gets one float from the third
                // word, and a method without them ignores that word.
                MethodInfo call = target.GetType().GetMethod(method) ?? throw new ArgumentException("no " + words[1]);
                call.Invoke(target, call.GetParameters().Length == 0 ? null : new object[] { Number(words[2]) });
                break;
            case "set":
                Component owner = Find(words[1], out string field);
                FieldInfo inspector = owner.GetType().GetField(field) ?? throw new ArgumentException("no " + words[1]);
                // GetField also finds a public static field, but Find still needs an active
                // component of that type. The invariant culture lets 1.5 parse in any locale.
                inspector.SetValue(owner, Convert.ChangeType(words[2], inspector.FieldType, CultureInfo.InvariantCulture));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("commands: frames N, scene NAME, orientation Portrait|LandscapeLeft|LandscapeRight, key Escape, click X Y, call Type.Method [number], set Type.field value, show");
                break;
        }
    }

    static float Number(string word)
    {
        // Uses the invariant culture, so the decimal separator is always a dot, whatever the
        // machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The component of that type in the scene, for "Type.member".
    /// </summary>
    static Component Find(string typeAndMember, out string member)
    {
        // Text without a dot throws at parts[1], and anything after a second dot is ignored.
        string[] parts = typeAndMember.Split('.');
        member = parts[1];
        foreach (GameObject o in Engine.Objects)
        {
            foreach (Component c in o.GetComponents<Component>())
            {
                // Components are matched by the type's short name, the first match in scene order
                // wins, and components on inactive objects are passed over.
                if (c.GetType().Name == parts[0] && o.activeInHierarchy)
                {
                    return c;
                }
            }
        }
        throw new ArgumentException("no " + parts[0] + " in the scene");
    }

    /// <summary>
    /// What the screen would show: every active object, under its parents.
    /// </summary>
    static void Show()
    {
        // Objects print in the order they entered the scene, so a child appears where it was
        // created, not next to its parent.
        foreach (GameObject o in Engine.Objects)
        {
            if (!o.activeInHierarchy)
            {
                continue;
            }
            Transform t = o.transform;
            string path = o.name;
            // Names are joined from the root down, so the plane prints as Player/plane.
            for (Transform p = t.parent; p != null; p = p.parent)
            {
                path = p.name + "/" + path;
            }
            string line = path + " position " + t.localPosition + " angles " + t.localEulerAngles + " scale " + t.localScale;
            Text text = o.GetComponent<Text>();
            TextMesh mesh = o.GetComponent<TextMesh>();
            Image image = o.GetComponent<Image>();
            Camera camera = o.GetComponent<Camera>();
            line += text != null ? " text \"" + text.text + "\"" : "";
            line += mesh != null ? " text \"" + mesh.text + "\"" : "";
            line += image != null ? " colour " + image.color : "";
            line += camera != null ? " fov " + camera.fieldOfView + (camera.enabled ? " enabled" : " disabled") : "";
            Console.WriteLine(line);
        }
    }
}
