// Stand-in for Unity's scene loading (UnityEngine.SceneManagement) and for the player's frame loop,
// written for this project; not Unity. It keeps the build's scene list, makes a scene through the
// builder that host/ gives it, and runs one frame at a time: Start, Update, LateUpdate, the
// coroutines, then the destroys that are due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The build's scene list, index 0 first.</summary>
        public static string[] scenes = new string[0];
        /// <summary>Makes the objects of the scene that it is given by name.</summary>
        public static Action<string> builder;
        /// <summary>The objects of the loaded scene.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static int loadedIndex = -1;

        private static int pending = -1;
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();

        private class Routine
        {
            public IEnumerator steps;
            public double due;
        }

        public static void LoadScene(string name)
        {
            int index = Array.IndexOf(scenes, name);
            if (index < 0)
                Debug.Log("Scene '" + name + "' is not in the build");
            else
                LoadScene(index);
        }

        /// <summary>The load happens before the next frame.</summary>
        public static void LoadScene(int index)
        {
            pending = index;
        }

        public static void RunFrame(float seconds)
        {
            if (pending >= 0)
            {
                loadedIndex = pending;
                pending = -1;
                objects.Clear();
                routines.Clear();
                destroys.Clear();
                Debug.Log("Loaded scene " + scenes[loadedIndex]);
                builder(scenes[loadedIndex]);
            }
            Time.frameTime = seconds;
            Time.time += seconds * Time.timeScale;

            var scripts = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (var script in scripts.Where(Active).Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.started && Active(s)))
                Call(script, "Update");
            foreach (var script in scripts.Where(s => s.started && Active(s)))
                Call(script, "LateUpdate");
            foreach (var routine in routines.ToArray())
            {
                if (routine.due <= Time.time + 1e-6)
                    Step(routine);
            }
            foreach (var due in destroys.Where(d => d.Value <= Time.time + 1e-6).ToArray())
            {
                destroys.Remove(due.Key);
                objects.RemoveAll(o => Under(o.transform, due.Key));
            }
            Input.keyUp = null;
        }

        internal static void StartCoroutine(IEnumerator steps)
        {
            var routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        internal static void Destroy(GameObject obj, float seconds)
        {
            if (obj != null && !destroys.ContainsKey(obj))
                destroys[obj] = Time.time + seconds;
        }

        private static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
                routines.Remove(routine);
            else
                routine.due = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
        }

        private static bool Active(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy;
        }

        private static bool Under(Transform transform, GameObject root)
        {
            return transform != null && (transform.gameObject == root || Under(transform.parent, root));
        }

        /// <summary>Runs a script's message; like Unity, an exception is logged and the frame goes on.</summary>
        private static void Call(MonoBehaviour script, string message)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
