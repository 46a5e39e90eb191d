/*
 * Moves this object across its local X–Z plane from the Horizontal and Vertical input axes, at up
 * to speed units per second.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Move1 : MonoBehaviour {
    public float speed = 5f;

    public virtual void Update() {
        float moveX = Input.GetAxis("Horizontal") * Time.deltaTime * speed;
        float moveZ = Input.GetAxis("Vertical") * Time.deltaTime * speed;
        transform.Translate(moveX, 0, moveZ);
    }
}
