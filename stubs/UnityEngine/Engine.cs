// Plain stand-in for the Unity engine: the player loop, time, input, scenes and the application.
// The host sets the frame time and the input, and builds each scene's objects on sceneLoaded.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        // One frame: Start before an object's first Update, then Update, then the coroutines whose
        // wait is over; at its end the frame's input is spent and a requested scene loads.
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            List<MonoBehaviour> behaviours = SceneManager.objects.Where(o => o.activeSelf)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours) behaviour.Call("Update");
            foreach (MonoBehaviour behaviour in behaviours) behaviour.ResumeCoroutines();
            Input.keysUp.Clear();
            Input.mouseButtonsDown.Clear();
            SceneManager.LoadRequested();
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; set; } = 1f / 60f;
    }

    public static class Input
    {
        // Set by the host: the keys held, and the keys released and buttons pressed this frame.
        public static readonly HashSet<string> keysHeld = new HashSet<string>(), keysUp = new HashSet<string>();
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();

        public static bool GetKey(string name) => keysHeld.Contains(name);
        public static bool GetKeyUp(string name) => keysUp.Contains(name);
        public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);
    }

    public static class Application
    {
        public static event Action quitting;

        // Only says that the application quits; the process goes on.
        public static void Quit() { quitting?.Invoke(); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static Scene active;
        static string requested;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        // As in Unity, the scene loads at the end of the frame: its objects replace the current ones.
        public static void LoadScene(string sceneName, LoadSceneMode mode) { requested = sceneName; }

        internal static void LoadRequested()
        {
            if (requested == null) return;
            objects.Clear();
            active = new Scene { name = requested };
            requested = null;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
