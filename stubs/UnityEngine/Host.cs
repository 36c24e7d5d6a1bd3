// Host API of the Unity engine stand-in: what the Unity player does around the game's scripts (the
// scene, its frames, a player's keys), for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 1f / 30;

        /// <summary>The scene's root objects.</summary>
        public static readonly List<GameObject> Roots = new List<GameObject>();

        /// <summary>Set by Application.Quit: the run ends.</summary>
        public static bool Quitting;

        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        internal static KeyCode? pressed, down;

        /// <summary>Empties the scene and starts a new launch: game time 0, the preferences read again.</summary>
        public static void Clear()
        {
            Roots.Clear();
            invokes.Clear();
            coroutines.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            pressed = down = null;
            Quitting = false;
            PlayerPrefs.Reload();
        }

        public static void Press(KeyCode key)
        {
            pressed = key;
        }

        /// <summary>Runs that much game time in frames, each taking a frame's real time as on a device.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !Quitting; i++)
            {
                Frame();
                Thread.Sleep(TimeSpan.FromSeconds(FrameTime));
            }
        }

        static void Frame()
        {
            down = pressed;
            pressed = null;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject root in Roots.ToArray()) Collect(root, live);
            foreach (MonoBehaviour behaviour in live.Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in live.Where(b => b.enabled)) Call(behaviour, "Update");
            down = null;

            Time.time += FrameTime * Time.timeScale;
            foreach (var pending in invokes.Where(p => p.due <= Time.time).ToArray())
            {
                invokes.Remove(pending);
                Call(pending.target, pending.method);
            }
            foreach (IEnumerator routine in coroutines.ToArray())
            {
                if (routine.Current is AsyncOperation operation && !operation.isDone) continue;
                if (!routine.MoveNext()) coroutines.Remove(routine);
            }
        }

        static void Collect(GameObject gameObject, List<MonoBehaviour> live)
        {
            if (!gameObject.activeSelf) return;
            live.AddRange(gameObject.GetComponents<MonoBehaviour>());
            foreach (Transform child in gameObject.transform) Collect(child.gameObject, live);
        }

        /// <summary>Calls a component's message method, public or not, found by name; an exception is logged, as Unity does.</summary>
        internal static void Call(object target, string method)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
