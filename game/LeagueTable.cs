/*
 * Draws the current league as an immediate-mode GUI screen: the league name, the races left, and
 * the names and points of the first four standings. A Back button hands control to the career
 * menu. Styles and league data come from components on the scene object named menu, which Awake
 * finds before Start uses it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LeagueTable : MonoBehaviour {
    public GameObject menu;
    /// <summary>
    /// One percent of the screen size, taken when the component is created. Every Rect below is in
    /// these percent units, so on a 1920-pixel-wide screen an x of 40 lands at 768 pixels.
    /// </summary>
    private float GuiScaleX = Screen.width / 100f;
    private float GuiScaleY = Screen.height / 100f;
    public GUIStyle myStyle;
    public GUIStyle myTextStyle;
    public LeagueData leagueData;
    public int racesLeft;

    public virtual void Start() {
        // Keeps this component's object alive across scene loads.
        DontDestroyOnLoad(this);
        myStyle = (menu.GetComponent("GeneralManager") as GeneralManager).myStyle;
        myTextStyle = (menu.GetComponent("GeneralManager") as GeneralManager).myTextStyle;
        leagueData = menu.GetComponent("LeagueData") as LeagueData;
        // checked makes an overflowing subtraction throw instead of wrapping.
        racesLeft = checked(leagueData.NumberOfRaces - leagueData.CurrentRace);
    }

    public virtual void Awake() => menu = GameObject.Find("menu");

    public virtual void OnGUI() {
        // Back disables this screen, InGameGUI and MainMenu and enables CareerMenu, so all four
        // components must sit on menu.
        if (GUI.Button(new Rect(40 * GuiScaleX, 70 * GuiScaleY, 20 * GuiScaleX, 20 * GuiScaleY), "Back", myStyle)) {
            (menu.GetComponent("InGameGUI") as InGameGUI).enabled = false;
            (menu.GetComponent("MainMenu") as MainMenu).enabled = false;
            (menu.GetComponent("LeagueTable") as LeagueTable).enabled = false;
            (menu.GetComponent("CareerMenu") as CareerMenu).enabled = true;
        }
        // Recomputed on every GUI pass so the count follows CurrentRace as races finish.
        racesLeft = checked(leagueData.NumberOfRaces - leagueData.CurrentRace);
        GUI.Label(new Rect(40 * GuiScaleX, 16 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).leagueName, myTextStyle);
        GUI.Label(new Rect(40 * GuiScaleX, 20 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), "Races left : " + racesLeft, myTextStyle);
        // Rows sit 5% of the height apart, starting at 35%. standings must hold at least four
        // entries or the indexing fails.
        GUI.Label(new Rect(30 * GuiScaleX, 35 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[0].name, myTextStyle);
        GUI.Label(new Rect(50 * GuiScaleX, 35 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[0].points + string.Empty, myTextStyle);
        GUI.Label(new Rect(30 * GuiScaleX, 40 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[1].name, myTextStyle);
        GUI.Label(new Rect(50 * GuiScaleX, 40 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[1].points + string.Empty, myTextStyle);
        GUI.Label(new Rect(30 * GuiScaleX, 45 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[2].name, myTextStyle);
        GUI.Label(new Rect(50 * GuiScaleX, 45 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[2].points + string.Empty, myTextStyle);
        GUI.Label(new Rect(30 * GuiScaleX, 50 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[3].name, myTextStyle);
        GUI.Label(new Rect(50 * GuiScaleX, 50 * GuiScaleY, 30 * GuiScaleX, 20 * GuiScaleY), (menu.GetComponent("LeagueData") as LeagueData).standings[3].points + string.Empty, myTextStyle);
    }

    public virtual void Update() {
    }
}
