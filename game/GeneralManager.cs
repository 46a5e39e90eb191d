using System;
using UnityEngine;

[System.Serializable]
public class GeneralManager : MonoBehaviour {
    // Set when the race starts; AddTorque drives only after it.
    public bool raceStarted;
    public GUIStyle myStyle = new GUIStyle();
    public GUIStyle myTextStyle = new GUIStyle();
}
