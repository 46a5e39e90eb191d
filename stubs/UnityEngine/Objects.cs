// A plain stand-in for the Unity engine, which is not rebuilt here: objects, components and the scene's search.
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {
        public string name { get; set; }

        // Nothing is unloaded in the stand-in, so every object already outlives a scene load.
        public static void DontDestroyOnLoad(Object target) {}
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.rigidbody;
    }

    public class Behaviour : Component {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool awoken, started;
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();

        // The host's part: a new object goes into the scene with its Transform.
        public GameObject(string name) {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name);

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public Transform transform => GetComponent("Transform") as Transform;
        public Rigidbody rigidbody => GetComponent("Rigidbody") as Rigidbody;
        public AudioSource audio => GetComponent("AudioSource") as AudioSource;
    }

    public class Transform : Component {
        public Vector3 position;
        private Vector3 right = new Vector3(1, 0, 0), forward = new Vector3(0, 0, 1);
        public Vector3 up { get; private set; } = new Vector3(0, 1, 0);

        // Turns the transform so that its forward axis points at the target, keeping world up.
        public void LookAt(Transform target) {
            Vector3 toTarget = target.position - position;
            if (toTarget.magnitude == 0) return;
            forward = toTarget * (1 / toTarget.magnitude);
            Vector3 side = Vector3.Cross(new Vector3(0, 1, 0), forward);
            if (side.magnitude > 0) right = side * (1 / side.magnitude);
            up = Vector3.Cross(forward, right);
        }

        // Moves along the transform's own axes, as Unity's Space.Self.
        public void Translate(float x, float y, float z) => position = position + right * x + up * y + forward * z;

        public Vector3 InverseTransformPoint(Vector3 point) {
            Vector3 d = point - position;
            return new Vector3(Vector3.Dot(d, right), Vector3.Dot(d, up), Vector3.Dot(d, forward));
        }
    }
}
