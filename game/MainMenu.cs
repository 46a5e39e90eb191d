/*
 * Switches between menu screens on the shared menu object: each button disables this component and
 * enables CareerMenu or LeagueTable, whose OnGUI then draws instead.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {
    public GameObject menu;
    private float GuiScaleX = Screen.width / 100f;
    private float GuiScaleY = Screen.height / 100f;
    private int isShowingOptions;
    public GUIStyle myStyle;
    public GUIStyle myTextStyle;
    public GUIStyle myTextStylePlain;
    private int isShowingTips;
    public GeneralManager generalManager;

    public virtual void Awake() {
        menu = GameObject.Find("menu");
        // Keeps this component's GameObject across scene loads, then disables the other screens so
        // only this menu draws at first.
        DontDestroyOnLoad(this);
        (menu.GetComponent("InGameGUI") as InGameGUI).enabled = false;
        (menu.GetComponent("CareerMenu") as CareerMenu).enabled = false;
        (menu.GetComponent("LeagueTable") as LeagueTable).enabled = false;
    }

    public virtual void OnGUI() {
        if (GUI.Button(new Rect(40 * GuiScaleX, 40 * GuiScaleY, 20 * GuiScaleX, 20 * GuiScaleY), "Career", myStyle)) {
            enabled = false;
            (menu.GetComponent("CareerMenu") as CareerMenu).enabled = true;
        }
        if (GUI.Button(new Rect(40 * GuiScaleX, 65 * GuiScaleY, 20 * GuiScaleX, 20 * GuiScaleY), "League table", myStyle)) {
            enabled = false;
            (menu.GetComponent("LeagueTable") as LeagueTable).enabled = true;
        }
    }

    /// <summary>
    /// Lets other screens hand control back; it finds the MainMenu component on menu rather than
    /// using this.
    /// </summary>
    public virtual void Enable() => (menu.GetComponent("MainMenu") as MainMenu).enabled = true;
}
