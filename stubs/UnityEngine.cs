// Stand-in for the Unity engine (UnityEngine): only what the scripts of src/, host/ and the tests
// call, written for this project. It is not Unity and renders nothing; the frames run in
// UnityEngine.SceneManagement.SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Removes a GameObject after t seconds of scaled time; a later call does not put off an
        /// earlier one.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject is queued; a component or material passed here becomes null and
            // nothing is removed, unlike Unity, which destroys those too.
            SceneManager.Destroy(obj as GameObject, t);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; no OnEnable or OnDisable message is sent, unlike Unity.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method of that name on each script of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in GetComponents<MonoBehaviour>())
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // When no script has the method, nothing happens and nothing is logged, unlike
                // Unity's default SendMessage, which reports the missing receiver as an error.
                if (method != null)
                    method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag just finds nothing here, unlike Unity, which throws for a tag that
            // is not defined.
            return SceneManager.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            SceneManager.StartCoroutine(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }
    }

    /// <summary>Keeps a rotation as its Euler angles, each in 0–360 as Unity reports them.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion { eulerAngles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)) };
        }

        private static float Wrap(float angle)
        {
            return (angle % 360f + 360f) % 360f;
        }
    }

    public static class Mathf
    {
        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }

        public static float Clamp(float value, float min, float max)
        {
            // Math.Clamp throws when min exceeds max, unlike Unity's Mathf.Clamp, which returns a
            // bound instead.
            return Math.Clamp(value, min, max);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>Unscaled length of the frame that runs, set by the frame loop.</summary>
        public static float frameTime;
        /// <summary>Scaled seconds since the program started.</summary>
        public static double time;

        public static float deltaTime
        {
            get { return frameTime * timeScale; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>The key released in this frame, set by the host and cleared after the frame.</summary>
        public static KeyCode? keyUp;

        public static bool GetKeyUp(KeyCode key)
        {
            return keyUp == key;
        }
    }

    public class Material : Object
    {
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out var value) && value;
        }
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public class HideInInspectorAttribute : Attribute
    {
    }

    public class SpaceAttribute : Attribute
    {
    }

    /// <summary>
    /// Saved values, int or float, kept in the file that Load names: read there, and written on
    /// Save. Without Load (the tests) they live in memory only.
    /// </summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
        private static string path;

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) && value is int i ? i : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return values.TryGetValue(key, out var value) && value is float f ? f : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void Load(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(path))
                return;
            foreach (var line in File.ReadAllLines(path))
            {
                var part = line.Split(' ');
                if (part[1] == "float")
                    values[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture);
                else
                    values[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture);
            }
        }

        public static void Save()
        {
            if (path != null)
                File.WriteAllLines(path, values.Select(v => v.Key + (v.Value is float ? " float " : " int ") + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static int loadedLevel
        {
            get { return SceneManager.loadedIndex; }
        }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }

        /// <summary>Prints the address; nothing is opened.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            // Only the quitting event fires and nothing else stops, unlike Unity, whose Quit ends
            // the application.
            quitting?.Invoke();
        }
    }
}
