// Stand-in for the Unity engine (UnityEngine): objects, components and scripts, with only the
// members that the game's scripts call. Own code, written from those callers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Takes effect at the end of the frame; null does nothing.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject target)
            {
                target.destroyed = true;
            }
        }

        /// <summary>
        /// An active copy in the scene, named as the original with "(Clone)".
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (original is GameObject source)
            {
                copy.transform.localScale = source.transform.localScale;
            }
            return copy;
        }

        /// <summary>
        /// Keeps the object through scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject kept = target is Component c ? c.gameObject : target as GameObject;
            kept.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        internal bool kept;
        bool active = true;

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public GameObject gameObject => this;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (inScene)
            {
                Engine.scene.Add(this);
            }
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // not yet destroyed, nor under a destroyed parent
        internal bool alive => !destroyed && (transform.parent == null || transform.parent.gameObject.alive);

        // what the scripts and the engine see: alive and active
        internal bool live => alive && activeInHierarchy;

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Awake runs as the component is added.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// An active object of that name in the scene, never one already destroyed.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject candidate in Engine.scene)
            {
                if (candidate.name == name && candidate.live)
                {
                    return candidate;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// A script: Awake when added, Start before its first Update, then FixedUpdate and Update
    /// once a frame while it is enabled and its object active.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }
}
