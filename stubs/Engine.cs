// A plain stand-in for the Unity engine, not Unity's code: its clock, input, scenes and UI button, and the
// host-side calls of Engine that Unity's player would make: frames, input, contacts and the build list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<(IEnumerator routine, double due)> routines = new List<(IEnumerator, double)>();
        static HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();
        internal static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static int activeScene = -1;
        static int? pendingScene;
        static double clock;

        /// <summary>The loaded scene's objects, inactive ones too.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Adds a scene to the end of the build list; its builder makes the scene's objects.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        public static void Press(string button) => pressed.Add(button);
        public static void Release(string button) => released.Add(button);
        public static void SetAxis(string axis, float value) => axes[axis] = value;

        /// <summary>Start once, then Update, for each active object's enabled behaviours; then the routines that are due;
        /// then the clock goes on and a pending scene load is done.</summary>
        public static void Frame()
        {
            (down, pressed) = (pressed, new HashSet<string>());
            (up, released) = (released, new HashSet<string>());
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(Running).Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(Running))
                Send(behaviour, "Update");
            foreach (var due in routines.Where(r => r.due <= clock).ToList())
            {
                routines.Remove(due);
                Resume(due.routine);
            }
            clock += Time.deltaTime;
            if (pendingScene is int index)
            {
                pendingScene = null;
                objects.Clear();
                routines.Clear();
                activeScene = index;
                scenes[index].build();
            }
        }

        /// <summary>Sends OnCollisionEnter2D, then OnCollisionStay2D, to both sides, unless a collider of either is disabled.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            if (a.GetComponent<BoxCollider2D>()?.enabled == false || b.GetComponent<BoxCollider2D>()?.enabled == false) return;
            foreach (var message in new[] { "OnCollisionEnter2D", "OnCollisionStay2D" })
            {
                Send(a, message, b);
                Send(b, message, a);
            }
        }

        /// <summary>Sends OnCollisionExit2D to both sides.</summary>
        public static void Separate(GameObject a, GameObject b)
        {
            Send(a, "OnCollisionExit2D", b);
            Send(b, "OnCollisionExit2D", a);
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, clock + ((routine.Current as WaitForSecondsRealtime)?.waitTime ?? 0)));
        }

        internal static void Load(int index)
        {
            if (index >= 0 && index < scenes.Count) pendingScene = index;
            else Console.Error.WriteLine($"Scene with build index {index} couldn't be loaded: it is not in the build list.");
        }

        internal static void Load(string name)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index >= 0) Load(index);
            else Console.Error.WriteLine($"Scene '{name}' couldn't be loaded: it is not in the build list.");
        }

        internal static string SceneName(int index) => index >= 0 ? scenes[index].name : "";

        static bool Running(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeSelf;

        static void Send(GameObject to, string message, GameObject other)
        {
            foreach (var behaviour in to.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, new Collision2D(to, other));
        }

        static void Send(MonoBehaviour behaviour, string message, params object[] arguments) =>
            behaviour.GetType()
                .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
    }

    public static class Time
    {
        /// <summary>The engine's fixed frame time.</summary>
        public static float deltaTime => 1f / 60;
    }

    public static class Input
    {
        public static float GetAxisRaw(string axisName) => Engine.axes.GetValueOrDefault(axisName);

        /// <summary>True only in the first frame after a press.</summary>
        public static bool GetButtonDown(string buttonName) => Engine.down.Contains(buttonName);

        /// <summary>True only in the first frame after a release.</summary>
        public static bool GetButtonUp(string buttonName) => Engine.up.Contains(buttonName);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Loads that scene of the build list at the end of the current frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);

        public static Scene GetActiveScene() =>
            new Scene { buildIndex = Engine.activeScene, name = Engine.SceneName(Engine.activeScene) };
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>A click is onClick.Invoke().</summary>
        public class ButtonClickedEvent
        {
            Action listeners;
            public void AddListener(Action call) => listeners += call;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.Playables
{
    public struct Playable { }
}
