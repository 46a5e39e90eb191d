using System;
using UnityEngine;

[System.Serializable]
public class GarrageManager : MonoBehaviour {
    // Back to the first car with no upgrades: the saved values AddTorque reads for the player.
    public virtual void resetParts() {
        PlayerPrefs.SetInt("PlayerSetHood", 0);
        PlayerPrefs.SetInt("PlayerSetEngine", 0);
        PlayerPrefs.SetInt("PlayerSetBrakes", 0);
        PlayerPrefs.SetInt("PlayerSetSuspension", 0);
        PlayerPrefs.SetInt("PlayerSetWeight", 0);
    }
}
