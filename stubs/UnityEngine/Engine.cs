// A stand-in for the Unity engine: its frame loop, time and input, and the host's side of them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in engine: it lays scenes in code, runs frames of 0.02 s of game
    /// time and delivers input, as Unity's player would.
    /// </summary>
    public static class Engine
    {
        const float step = 0.02f;
        /// <summary>The build's scene list, as Unity's build settings give it.</summary>
        public static string[] scenesInBuild = new string[0];
        public static string[] joysticks = new string[0];
        /// <summary>The project's sorting layer ids in draw order, "Default" (0) alone at first.</summary>
        public static int[] sortingLayers = { 0 };
        public static Vector3 mousePosition;
        public static string openedURL;

        internal static double clock;
        static int frames;
        internal static string sceneToLoad;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(GameObject obj, double at)> destroys = new List<(GameObject, double)>();
        internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at, int frame)> routines = new List<(MonoBehaviour, IEnumerator, double, int)>();

        /// <summary>An object kept out of the scene, as a prefab asset is; Instantiate puts copies of it in.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Presses key for one frame: GetKeyDown is true from now to the end of the next frame.</summary>
        public static void Press(KeyCode key)
        {
            Input.down.Add(key);
            if (key == KeyCode.Joystick1Button0)
            {
                Input.down.Add(KeyCode.JoystickButton0);
            }
        }

        public static void Hold(KeyCode key)
        {
            Press(key);
            Input.held.Add(key);
        }

        public static void Release(KeyCode key) => Input.held.Remove(key);

        public static void Run(float seconds) => Frame((int)Math.Round(seconds / step));

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                frames++;
                // Every frame here lasts exactly 0.02 s times timeScale and runs FixedUpdate once,
                // or not at all at timeScale 0; Unity's frames vary in length and run FixedUpdate
                // zero or several times.
                Time.deltaTime = step * Time.timeScale;
                clock += Time.deltaTime;
                StartNew();
                if (Time.timeScale > 0)
                {
                    Send("FixedUpdate");
                    foreach (Rigidbody2D body in Live<Rigidbody2D>())
                    {
                        // Bodies only drift by their velocity, with no gravity, drag or collision,
                        // unlike Unity, where a dynamic Rigidbody2D falls under gravity by
                        // default.
                        body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
                    }
                    StartNew();
                }
                Send("Update");
                foreach (var r in routines.Where(r => !r.owner.gameObject.live || r.frame < frames && clock >= r.at).ToList())
                {
                    routines.Remove(r);
                    if (r.owner.gameObject.live)
                    {
                        Step(r.owner, r.routine);
                    }
                }
                foreach (var call in invokes.Where(c => clock >= c.at).ToList())
                {
                    invokes.Remove(call);
                    if (!call.owner.destroyed)
                    {
                        call.owner.Call(call.method);
                    }
                }
                foreach (var d in destroys.Where(d => clock >= d.at).ToList())
                {
                    destroys.Remove(d);
                    d.obj.transform.parent = null;
                    Erase(d.obj);
                }
                if (sceneToLoad != null)
                {
                    objects.Where(o => o.sceneRoot).ToList().ForEach(Erase);
                    string name = sceneToLoad;
                    sceneToLoad = null;
                    SceneManager.Loaded(name, Array.IndexOf(scenesInBuild, name));
                }
                Input.down.Clear();
            }
        }

        /// <summary>Takes everything out, for a new scene laid from scratch, and clears time, input and the saved prefs.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroys.Clear();
            invokes.Clear();
            routines.Clear();
            sceneToLoad = null;
            openedURL = null;
            clock = 0;
            Time.timeScale = 1f;
            scenesInBuild = joysticks = new string[0];
            sortingLayers = new[] { 0 };
            mousePosition = default;
            Input.down.Clear();
            Input.held.Clear();
            PlayerPrefs.DeleteAll();
            SceneManager.Loaded("", -1);
        }

        internal static void Awake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                {
                    // Any yield other than WaitForSeconds, a nested IEnumerator included, resumes
                    // on the next frame; Unity waits for a nested routine to finish.
                    double wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                    routines.Add((owner, routine, clock + wait, frames));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        static List<T> Live<T>() => objects.Where(o => o.live).SelectMany(o => o.components.OfType<T>()).ToList();

        static void StartNew()
        {
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>().Where(b => !b.started))
            {
                if (behaviour.gameObject.live)
                {
                    Awake(behaviour);
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
            {
                if (behaviour.started && behaviour.gameObject.live)
                {
                    behaviour.Call(message);
                }
            }
        }

        static void Erase(GameObject obj)
        {
            objects.Remove(obj);
            obj.destroyed = true;
            obj.components.ForEach(c => c.destroyed = true);
            obj.transform.children.ForEach(c => Erase(c.gameObject));
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.clock;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKey(KeyCode key) => held.Contains(key) || down.Contains(key);
        public static string[] GetJoystickNames() => (string[])Engine.joysticks.Clone();
        public static Vector3 mousePosition => Engine.mousePosition;
    }

    public enum KeyCode
    {
        Escape,
        W,
        UpArrow,
        DownArrow,
        Mouse0,
        JoystickButton0,
        Joystick1Button0,
        Joystick1Button7,
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
