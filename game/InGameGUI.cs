/*
 * Finds the scene object named menu on Awake; OnGUI draws nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class InGameGUI : MonoBehaviour {
    private int money;
    public GameObject menu;

    public virtual void Awake() => menu = GameObject.Find("menu");

    public virtual void OnGUI() {
    }
}
