// Stand-in for the Unity engine's player loop: the calls that the example and the tests use to
// run frames, turn the device and pass on input. Not part of Unity's own surface.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static string sceneToLoad;

        /// <summary>
        /// Lays out the scene of that name, as Unity would load it from its file.
        /// </summary>
        public static Action<string> LayOut;

        /// <summary>
        /// Set by Application.Quit.
        /// </summary>
        public static bool HasQuit { get; internal set; }

        public static IReadOnlyList<GameObject> Objects => scene;

        /// <summary>
        /// Removes every object, input and pending load, and turns the device upright.
        /// </summary>
        public static void Clear()
        {
            scene.Clear();
            sceneToLoad = null;
            HasQuit = false;
            Input.next.Clear();
            Input.clickNext = false;
            Screen.orientation = ScreenOrientation.Portrait;
        }

        /// <summary>
        /// The key is held during the next frame.
        /// </summary>
        public static void HoldKey(KeyCode key)
        {
            Input.next.Add(key);
        }

        /// <summary>
        /// Mouse button 0 goes down at that screen point in the next frame.
        /// </summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.clickNext = true;
        }

        public static void RunFrame()
        {
            Input.held = new HashSet<KeyCode>(Input.next);
            Input.next.Clear();
            Input.clicked = Input.clickNext;
            Input.clickNext = false;

            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in scene)
            {
                foreach (Component c in o.components)
                {
                    if (c is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started && Running(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour script in scripts)
                {
                    if (script.started && Running(script))
                    {
                        Send(script, message);
                    }
                }
            }
            EndFrame();
            Input.held.Clear();
            Input.clicked = false;
        }

        /// <summary>
        /// What Unity does at the end of a frame: destroyed objects go, then a scene load
        /// replaces every object not kept by DontDestroyOnLoad.
        /// </summary>
        public static void EndFrame()
        {
            scene.RemoveAll(o => !o.alive);
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                scene.RemoveAll(o => !Root(o).kept);
                LayOut(name);
            }
        }

        static GameObject Root(GameObject o)
        {
            return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
        }

        static bool Running(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.live;
        }

        /// <summary>
        /// Calls the script's message of that name, private ones too, as Unity does. An exception
        /// is logged and the frame goes on.
        /// </summary>
        internal static void Send(Component component, string message)
        {
            Type type = component.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
