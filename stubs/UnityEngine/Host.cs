// A plain stand-in for the Unity engine, which is not rebuilt here: the host's part. It holds the
// scene, runs frames as the engine does, keeps saved values in memory, takes the input that the
// host queues and keeps what the last OnGUI pass drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Host {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        // Button or selection-grid texts (an image button by its texture's name) clicked in the next frame.
        public static readonly List<string> clicks = new List<string>();
        // Text typed into the text field shown in the next frame.
        public static string typed;
        public static readonly List<string> drawn = new List<string>();

        public static void Clear() {
            objects.Clear();
            prefs.Clear();
            axes.Clear();
            clicks.Clear();
            typed = null;
            drawn.Clear();
        }

        private static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        private static void Call(MonoBehaviour behaviour, string message) {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(behaviour, null);
        }

        // Awake on every behaviour, enabled or not, that has not had it yet.
        public static void Awake() {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.awoken)) {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
        }

        // Start on every enabled behaviour that has not had it yet.
        public static void Start() {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled && !b.started)) {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
        }

        public static void Frame() {
            foreach (Rigidbody body in objects.Select(o => o.rigidbody).Where(b => b != null)) body.forces.Clear();
            Start();
            foreach (string message in new[] {"FixedUpdate", "Update", "OnGUI"}) {
                if (message == "OnGUI") drawn.Clear();
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled && b.started)) Call(behaviour, message);
            }
            clicks.Clear();
            typed = null;
        }

        // Calls a public method on each of the object's behaviours that has it, as SendMessage does;
        // gives what each returned (null for void), or nothing when none has it.
        public static List<object> Send(GameObject target, string message, params int[] args) {
            List<object> results = new List<object>();
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>()) {
                MethodInfo method = behaviour.GetType().GetMethods().FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                if (method == null) continue;
                object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray();
                results.Add(method.Invoke(behaviour, values));
            }
            return results;
        }
    }

    public static class PlayerPrefs {
        public static int GetInt(string key) => Host.prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static string GetString(string key) => Host.prefs.TryGetValue(key, out object value) && value is string s ? s : "";
        public static void SetInt(string key, int value) => Host.prefs[key] = value;
        public static void SetString(string key, string value) => Host.prefs[key] = value;
    }

    public static class Input {
        public static float GetAxis(string axisName) => Host.axes.TryGetValue(axisName, out float value) ? value : 0;
    }
}
