// Stand-in for the Unity engine, a host that is not rebuilt here: its player loop and saved
// preferences, as the game and a host program that builds its scene in code use them.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Each frame advances the clock by 1/60 s, calls Start once and then Update on the behaviours
    /// whose object is active, and resumes the coroutines whose wait is over.
    /// </summary>
    public static class PlayerLoop
    {
        class Routine
        {
            public IEnumerator Steps;
            public float ResumeAt;
        }

        static List<Routine> routines = new List<Routine>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static float time;

        internal static void Resume(IEnumerator steps)
        {
            var routine = new Routine { Steps = steps };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        static bool Step(Routine routine)
        {
            if (!routine.Steps.MoveNext())
            {
                return false;
            }
            var wait = routine.Steps.Current as WaitForSeconds;
            routine.ResumeAt = time + (wait == null ? 0f : wait.seconds);
            return true;
        }

        public static void Frame()
        {
            time += 1f / 60f;
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject gm in GameObject.all)
            {
                foreach (Component component in gm.components)
                {
                    if (gm.activeInHierarchy && component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (started.Add(behaviour))
                {
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.ResumeAt <= time && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
        }

        /// <summary>
        /// Runs one frame, then more until no coroutine waits.
        /// </summary>
        public static void RunUntilIdle()
        {
            do
            {
                Frame();
            }
            while (routines.Count > 0);
        }

        /// <summary>
        /// Unloads the scene: every object, every coroutine, and the clock.
        /// </summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            routines.Clear();
            started.Clear();
            time = 0f;
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (info != null)
            {
                info.Invoke(behaviour, null);
            }
        }
    }

    /// <summary>
    /// Whole numbers saved by key in a text file, one "key=value" a line, written at each change so
    /// that they survive a restart. path says which file.
    /// </summary>
    public static class PlayerPrefs
    {
        static string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        public static string path
        {
            get { return file; }
            set { file = value; values = null; }
        }

        static Dictionary<string, int> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int split = line.LastIndexOf('=');
                        values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
                    }
                }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            int value;
            Values().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            var lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(file, lines);
        }
    }
}
