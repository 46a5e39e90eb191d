// A plain stand-in for the Unity engine, which is not rebuilt here: no physics runs; the host sets
// velocities, and the forces added in a frame are kept for it to show.
using System.Collections.Generic;

namespace UnityEngine {
    public class Rigidbody : Component {
        public Vector3 velocity;
        public float mass = 1;
        public Vector3 centerOfMass;
        public readonly List<(Vector3 force, Vector3 position)> forces = new List<(Vector3, Vector3)>();

        public void AddForceAtPosition(Vector3 force, Vector3 position) => forces.Add((force, position));
    }

    public class AudioSource : Behaviour {
        public bool isPlaying;

        public void Stop() => isPlaying = false;
    }

    public struct JointSpring {
        public float spring;
        public float damper;
        public float targetPosition;
    }

    public struct WheelHit {
        public Vector3 point;
    }

    public class WheelCollider : Component {
        public float motorTorque;
        public float brakeTorque;
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public JointSpring suspensionSpring;

        // The ground is the plane y = 0: the wheel touches it when its fully extended suspension
        // reaches it, and the hit lies straight below the wheel.
        public bool GetGroundHit(out WheelHit hit) {
            Vector3 at = transform.position;
            hit = new WheelHit { point = new Vector3(at.x, 0, at.z) };
            return at.y - radius - suspensionDistance <= 0;
        }
    }
}
