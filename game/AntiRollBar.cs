/*
 * Each physics step, resists body roll across one pair of wheels by pushing the more compressed
 * side up and the other down through this object's rigidbody.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AntiRollBar : MonoBehaviour {
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll = 5000f;

    public virtual void FixedUpdate() {
        WheelHit hit;
        float travelLeft = 1f;
        float travelRight = 1f;
        bool groundedLeft = WheelL.GetGroundHit(out hit);
        // Travel is the fraction of suspension extension, 1 when airborne. Example: left 0.2 and
        // right 0.8 at AntiRoll 5000 give a force of -3000, which lifts the left by 3000 and
        // presses the right down by 3000.
        if (groundedLeft) travelLeft = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
        bool groundedRight = WheelR.GetGroundHit(out hit);
        if (groundedRight) travelRight = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
        float antiRollForce = (travelLeft - travelRight) * AntiRoll;
        if (groundedLeft) rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
        if (groundedRight) rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
    }
}
