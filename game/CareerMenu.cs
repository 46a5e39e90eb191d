/*
 * Draws the career screen each OnGUI pass, choosing its view from the saved name-set flag and the
 * wantToReset field. Until the flag is 1 it shows name entry, whose Done button saves the flag and
 * cash of 900 and resets data on the menu object's other components. After that it shows a
 * selection grid and a Reset career button that opens a confirm/Back pair.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CareerMenu : MonoBehaviour {
    public GameObject menu;
    public string playerName = "Enter name";
    public int playerNameSet;
    public int inGarrage;
    public int wantToReset = 0;
    /// <summary>
    /// Screen-percentage units: on a 1280-pixel-wide screen GuiScaleX is 12.8, so an x of 25 lands
    /// at 320 pixels. Computed once when the component is created.
    /// </summary>
    private float GuiScaleX = Screen.width / 100f;
    private float GuiScaleY = Screen.height / 100f;
    public GUIStyle myStyle;
    public GUIStyle myTextStyle;
    public Vector2 scrollViewVector = Vector2.zero;
    public string innerText = "I am inside the ScrollView";
    public int selectionGridInt = 0;
    public string[] selectionStrings = new string[] {"Grid 1", "Grid 2", "Grid 3", "Grid 4"};

    public virtual void Awake() {
        menu = GameObject.Find("menu");
        playerName = PlayerPrefs.GetString("HumanPlayerName");
        inGarrage = 0;
    }

    public virtual void Start() {
        // Borrows the shared styles from GeneralManager on the menu object, which depends on Awake
        // having already set menu; Unity runs Awake before Start.
        myStyle = (menu.GetComponent("GeneralManager") as GeneralManager).myStyle;
        myTextStyle = (menu.GetComponent("GeneralManager") as GeneralManager).myTextStyle;
    }

    public virtual void OnGUI() {
        // Confirmation view: both buttons set wantToReset back to 0, so the next pass draws the
        // normal view again.
        if (wantToReset == 1) {
            if (GUI.Button(new Rect(25 * GuiScaleX, 50 * GuiScaleY, 20 * GuiScaleX, 15 * GuiScaleY), "Reset career", myStyle)) {
                PlayerPrefs.SetInt("HumanPlayerNameSet", 0);
                // Reset puts cash back to 900 and clears the name-set flag, so the next frame
                // shows name entry again.
                PlayerPrefs.SetInt("PlayerCash", 900);
                (menu.GetComponent("LeagueData") as LeagueData).reset();
                (menu.GetComponent("GarrageManager") as GarrageManager).resetParts();
                wantToReset = 0;
            }
            if (GUI.Button(new Rect(60 * GuiScaleX, 50 * GuiScaleY, 20 * GuiScaleX, 15 * GuiScaleY), "Back", myStyle)) wantToReset = 0;
        } else {
            // Read from PlayerPrefs rather than the field, so the saved flag alone decides which
            // view shows.
            playerNameSet = PlayerPrefs.GetInt("HumanPlayerNameSet");
            if (playerNameSet != 1) {
                GUI.DrawTexture(new Rect(5 * GuiScaleX, 10 * GuiScaleY, 30 * GuiScaleX, 10 * GuiScaleY), Resources.Load("peyn1") as Texture);
                playerName = GUI.TextField(new Rect(20 * GuiScaleX, 26 * GuiScaleY, 40 * GuiScaleX, 12 * GuiScaleY), playerName, 25, myTextStyle);
                // Writes the name to PlayerPrefs on every GUI pass while the field is shown,
                // before Done is pressed; input is capped at 25 characters.
                PlayerPrefs.SetString("HumanPlayerName", playerName);
                if (GUI.Button(new Rect(20 * GuiScaleX, 40 * GuiScaleY, 20 * GuiScaleX, 15 * GuiScaleY), Resources.Load("done_0") as Texture)) {
                    // Done also resets ArcadeData, which the confirmation path does not touch;
                    // GarrageManager parts are reset only there.
                    playerNameSet = 1;
                    PlayerPrefs.SetInt("HumanPlayerNameSet", 1);
                    PlayerPrefs.SetInt("PlayerCash", 900);
                    (menu.GetComponent("LeagueData") as LeagueData).reset();
                    (menu.GetComponent("ArcadeData") as ArcadeData).resetData();
                }
            } else {
                // Uses raw pixel rects, unlike the screen-percentage layout elsewhere.
                scrollViewVector = GUI.BeginScrollView(new Rect(25, 25, 100, 100), scrollViewVector, new Rect(0, 0, 400, 400));
                selectionGridInt = GUI.SelectionGrid(new Rect(25, 25, 100, 30), selectionGridInt, selectionStrings, 2);
                GUI.EndScrollView();
                if (GUI.Button(new Rect(40 * GuiScaleX, 70 * GuiScaleY, 20 * GuiScaleX, 15 * GuiScaleY), "Reset career", myStyle)) wantToReset = 1;
            }
        }
    }
}
