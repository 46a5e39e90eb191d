/*
 * Turns this object to face target every frame and copies target's position into exposed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Follow : MonoBehaviour {
    public Transform target;
    public Vector3 exposed;

    public virtual void Update() {
        transform.LookAt(target);
        exposed = target.position;
    }
}
