/*
 * Update is empty, so this component does nothing each frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraFollow : MonoBehaviour {
    public virtual void Update() {}
}
