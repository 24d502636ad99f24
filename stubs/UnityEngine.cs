// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement), not the engine
// itself: only the members the scripts and the example call. GameObjects form a scene tree and
// the scripts get Awake, OnEnable and OnDisable as Unity sends them; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class Component : Object
    {
        private bool awoken;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>Sent when the GameObject becomes active in the hierarchy.</summary>
        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                SendMessage("Awake");
            }

            if (this is Behaviour behaviour && behaviour.enabled)
            {
                SendMessage("OnEnable");
            }
        }

        /// <summary>Sent when the GameObject stops being active in the hierarchy.</summary>
        internal void Deactivate()
        {
            if (this is Behaviour behaviour && behaviour.enabled)
            {
                SendMessage("OnDisable");
            }
        }

        /// <summary>Calls the method of that name, private and protected ones too; false when there is none.</summary>
        internal bool SendMessage(string methodName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, flags, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return true;
                }
            }
            return false;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        /// <summary>Setting it moves the object under the new parent, or to the scene's roots when null.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform == null)
                {
                    SceneManager.roots.Remove(gameObject);
                }
                else
                {
                    parentTransform.children.Remove(this);
                }

                parentTransform = value;
                if (value == null)
                {
                    SceneManager.roots.Add(gameObject);
                }
                else
                {
                    value.children.Add(this);
                }
                gameObject.Refresh();
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Finds a child by name, or a descendant by a path such as "Child/Grandchild".</summary>
        public Transform FindChild(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found?.children.Find(t => t.name == part);
            }
            return found;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        // Whether the components were last told that this object is active in the hierarchy.
        private bool told = true;

        /// <summary>A new GameObject is active and a root of the active scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.roots.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (told)
            {
                component.Activate();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                activeSelf = value;
                Refresh();
            }
        }

        /// <summary>Tells the components of this object and its children of a change in activeInHierarchy.</summary>
        internal void Refresh()
        {
            bool active = activeInHierarchy;
            if (active == told)
            {
                return;
            }

            told = active;
            foreach (Component component in components.ToArray())
            {
                if (active)
                {
                    component.Activate();
                }
                else
                {
                    component.Deactivate();
                }
            }

            for (int i = 0; i < transform.childCount; ++i)
            {
                transform.GetChild(i).gameObject.Refresh();
            }
        }

        /// <summary>Finds an active object by its root's name, or by a path such as "Root/Child".</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/', 2);
            foreach (GameObject root in SceneManager.roots)
            {
                Transform found = root.name != parts[0] ? null : parts.Length == 1 ? root.transform : root.transform.FindChild(parts[1]);
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found.gameObject;
                }
            }
            return null;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Font : Object
    {
        public Font(string name)
        {
            this.name = name;
        }
    }

    public enum SystemLanguage
    {
        Chinese,
        English,
        Unknown,
    }

    /// <summary>Writes each message as one line of standard output.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        /// <summary>Tells the host (the example, a test) that the app quits.</summary>
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            strings[key] = value;
        }

        public static string GetString(string key)
        {
            return strings.TryGetValue(key, out string value) ? value : "";
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static Scene activeScene;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        /// <summary>Ends the old scene's objects and makes the named scene active; its host builds the new objects.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject root in roots.ToArray())
            {
                root.SetActive(false);
            }
            roots.Clear();
            activeScene.name = sceneName;
        }
    }
}
