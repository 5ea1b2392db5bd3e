// Stand-in for the Unity player's runtime: the frame loop that the host drives (Engine), Time, Screen,
// Input fed by the host, Application, PlayerPrefs kept in a file, Debug, Random and Mathf.
// Unity is not rebuilt: only the members that the game calls, doing their plain work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    // The host's part: starts the scene, runs frames and clears everything.
    public static class Engine
    {
        public const float FRAME_TIME = 1f / 60f;
        public static bool isQuitting;
        static bool s_isStarted;
        static int s_frame;
        static List<Routine> s_routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator steps;
            public int resumeFrame;
            public float resumeTime;
            public bool isStopped;
        }

        // Awake of every component in the scene; from now on a component added gets its Awake at once.
        public static void Start()
        {
            s_isStarted = true;
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                Awake(behaviour);
            }
        }

        /// <summary>
        /// Unlike Unity's player loop, only Start and Update are called here, with no FixedUpdate
        /// or LateUpdate.
        /// </summary>
        public static void Frame()
        {
            s_frame++;
            Time.Advance();
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (!behaviour.m_isStarted)
                {
                    behaviour.m_isStarted = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            foreach (Routine routine in s_routines.ToArray())
            {
                if (!routine.isStopped && s_frame >= routine.resumeFrame && Time.time >= routine.resumeTime)
                {
                    Step(routine);
                }
            }
            LeanTween.Tick(Time.deltaTime);
            // Physics takes one step of this frame's deltaTime, where Unity steps it in fixed
            // timesteps (0.02 s by default).
            Physics.Step(Time.deltaTime);
            Application.EndFrame();
            Input.EndFrame();
        }

        public static void Reset()
        {
            foreach (GameObject gameObject in GameObject.s_all)
            {
                gameObject.m_destroyed = true;
                gameObject.m_components.ForEach(component => component.m_destroyed = true);
            }
            GameObject.s_all.Clear();
            s_routines.Clear();
            s_isStarted = false;
            isQuitting = false;
            s_frame = 0;
            Time.Reset();
            Input.Reset();
            Application.s_screenshotName = null;
            Physics.gravity = new Vector3(0f, -9.81f, 0f);
            PlayerPrefs.s_values = null;
            LeanTween.s_tweens.Clear();
            Advertisement.isInitialized = false;
            Store.Reset();
            GameServices.Reset();
        }

        // As in Unity, an exception in the game's code is printed and the frame goes on.
        public static void Safely(Action p_action)
        {
            try
            {
                p_action();
            }
            catch (Exception exception)
            {
                Exception cause = exception is TargetInvocationException && exception.InnerException != null ? exception.InnerException : exception;
                Console.WriteLine(cause.GetType().Name + ": " + cause.Message);
            }
        }

        internal static void Added(Component p_component)
        {
            if (p_component is MonoBehaviour behaviour)
            {
                behaviour.m_isAwake = false;
                behaviour.m_isStarted = false;
                if (s_isStarted)
                {
                    Awake(behaviour);
                }
            }
        }

        static void Awake(MonoBehaviour p_behaviour)
        {
            if (!p_behaviour.m_isAwake)
            {
                p_behaviour.m_isAwake = true;
                Call(p_behaviour, "Awake");
            }
        }

        // Calls a method without parameters, private ones too, as Unity calls Awake, Start and Update.
        internal static object Call(MonoBehaviour p_behaviour, string p_methodName)
        {
            MethodInfo method = p_behaviour.GetType().GetMethod(p_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            object result = null;
            if (method != null)
            {
                Safely(() => result = method.Invoke(p_behaviour, null));
            }
            return result;
        }

        internal static void StartCoroutine(MonoBehaviour p_owner, string p_name, IEnumerator p_steps)
        {
            if (p_steps != null)
            {
                Routine routine = new Routine { owner = p_owner, name = p_name, steps = p_steps };
                s_routines.Add(routine);
                Step(routine);
            }
        }

        internal static void StopCoroutine(MonoBehaviour p_owner, string p_name)
        {
            foreach (Routine routine in s_routines.Where(routine => routine.owner == p_owner && routine.name == p_name))
            {
                routine.isStopped = true;
            }
            s_routines.RemoveAll(routine => routine.isStopped);
        }

        // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its seconds.
        static void Step(Routine p_routine)
        {
            bool hasMore = false;
            Safely(() => hasMore = p_routine.steps.MoveNext());
            if (!hasMore || p_routine.isStopped)
            {
                s_routines.Remove(p_routine);
                return;
            }
            WaitForSeconds wait = p_routine.steps.Current as WaitForSeconds;
            p_routine.resumeFrame = s_frame + 1;
            p_routine.resumeTime = Time.time + (wait == null ? 0f : wait.m_seconds);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }

        internal static void Advance()
        {
            // Each frame lasts exactly 1/60 s times timeScale, where Unity measures the real frame
            // time; at timeScale 0.5, deltaTime is 1/120.
            deltaTime = Engine.FRAME_TIME * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            deltaTime = 0f;
            time = 0f;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 720 by 1280, where Unity reports the actual screen or window size.
        /// </summary>
        public const int width = 720;
        public const int height = 1280;
    }

    /// <summary>
    /// Only A and Escape exist here; Unity's KeyCode has a member for every key.
    /// </summary>
    public enum KeyCode
    {
        A,
        Escape,
    }

    public static class Input
    {
        static bool s_isHeld;
        static bool s_isDown;
        static bool s_isUp;
        static HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButton(int p_button)
        {
            // Only button 0 is modelled, so other buttons always read false, unlike Unity.
            return p_button == 0 && s_isHeld;
        }

        public static bool GetMouseButtonDown(int p_button)
        {
            return p_button == 0 && s_isDown;
        }

        public static bool GetMouseButtonUp(int p_button)
        {
            return p_button == 0 && s_isUp;
        }

        public static bool GetKeyDown(KeyCode p_key)
        {
            return s_keysDown.Contains(p_key);
        }

        // The host's part: the touch as it is for the next frame, in screen pixels.
        public static void SetTouch(bool p_isHeld, Vector3 p_position)
        {
            s_isDown = p_isHeld && !s_isHeld;
            s_isUp = !p_isHeld && s_isHeld;
            s_isHeld = p_isHeld;
            mousePosition = p_position;
        }

        // The host's part: a key pressed in the next frame.
        public static void PressKey(KeyCode p_key)
        {
            s_keysDown.Add(p_key);
        }

        internal static void EndFrame()
        {
            s_isDown = false;
            s_isUp = false;
            s_keysDown.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            s_isHeld = false;
            mousePosition = Vector3.zero;
        }
    }

    public static class Application
    {
        // A blank 1 x 1 PNG: the renderer is not rebuilt, so a screenshot is this placeholder.
        const string BLANK_PNG = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

        public static int targetFrameRate;
        internal static string s_screenshotName;

        // PERSISTENT_DATA_PATH when it is set (the tests set it), else a folder in the user's data folder.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FidgetSpinner");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // As Unity's player does on quit, PlayerPrefs are written.
        public static void Quit()
        {
            Engine.isQuitting = true;
            PlayerPrefs.Save();
        }

        // There is no browser here: the address is printed.
        public static void OpenURL(string p_url)
        {
            Console.WriteLine("[browser] open " + p_url);
        }

        // As in Unity, the screenshot is taken and written at the end of the frame.
        public static void CaptureScreenshot(string p_fileName)
        {
            s_screenshotName = p_fileName;
        }

        internal static void EndFrame()
        {
            if (s_screenshotName != null)
            {
                File.WriteAllBytes(Path.Combine(persistentDataPath, s_screenshotName), Convert.FromBase64String(BLANK_PNG));
                s_screenshotName = null;
            }
        }
    }

    // Ints kept in a file under persistentDataPath, read on first use and written by Save.
    public static class PlayerPrefs
    {
        /// <summary>
        /// Only int values are kept here; Unity's PlayerPrefs also stores floats and strings.
        /// </summary>
        internal static Dictionary<string, int> s_values;

        static string filePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, int> values
        {
            get
            {
                if (s_values == null)
                {
                    s_values = new Dictionary<string, int>();
                    foreach (string line in File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0])
                    {
                        int separator = line.LastIndexOf('=');
                        s_values[line.Substring(0, separator)] = int.Parse(line.Substring(separator + 1));
                    }
                }
                return s_values;
            }
        }

        public static bool HasKey(string p_key)
        {
            return values.ContainsKey(p_key);
        }

        public static int GetInt(string p_key, int p_defaultValue = 0)
        {
            return values.TryGetValue(p_key, out int value) ? value : p_defaultValue;
        }

        public static void SetInt(string p_key, int p_value)
        {
            values[p_key] = p_value;
        }

        public static void Save()
        {
            File.WriteAllLines(filePath, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values.Clear();
            File.Delete(filePath);
        }
    }

    public static class Debug
    {
        // An empty message prints nothing.
        public static void Log(object p_message)
        {
            if (!string.IsNullOrEmpty(p_message?.ToString()))
            {
                Console.WriteLine(p_message);
            }
        }
    }

    public static class Random
    {
        static System.Random s_random = new System.Random();

        // The maximum is left out.
        public static int Range(int p_min, int p_max)
        {
            return p_max <= p_min ? p_min : s_random.Next(p_min, p_max);
        }

        /// <summary>
        /// Unlike Unity's float Range, whose maximum is inclusive, NextDouble stays below 1, so
        /// p_max itself never comes out.
        /// </summary>
        public static float Range(float p_min, float p_max)
        {
            return p_min + (p_max - p_min) * (float)s_random.NextDouble();
        }
    }

    public static class Mathf
    {
        public static float Abs(float p_value)
        {
            return Math.Abs(p_value);
        }

        public static float Min(float p_a, float p_b)
        {
            return Math.Min(p_a, p_b);
        }

        public static float Max(float p_a, float p_b)
        {
            return Math.Max(p_a, p_b);
        }

        public static float Clamp(float p_value, float p_min, float p_max)
        {
            return Math.Clamp(p_value, p_min, p_max);
        }

        public static int FloorToInt(float p_value)
        {
            return (int)Math.Floor(p_value);
        }
    }
}
