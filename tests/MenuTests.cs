/*
 * Drives the menu scripts through the GUI stub. A click is queued by button text and used up in
 * the next frame, typing fills the next text field drawn, and Host.drawn holds only the last
 * frame's OnGUI pass. Each test starts from a cleared host and a new menu, and the screen on show
 * is read from the scripts' enabled flags.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
    private GameObject menu;

    public MenuTests() {
        Host.Clear();
        menu = Scenes.BuildMenu();
    }

    private Behaviour Get(string type) => menu.GetComponent(type) as Behaviour;

    private void Click(string text) {
        Host.clicks.Add(text);
        Host.Frame();
    }

    [Fact]
    public void MainMenuOpensTheCareerMenuOrTheLeagueTable() {
        // A fresh menu draws just the main menu's two buttons.
        Host.Frame();
        Assert.Equal(new[] {"button: Career", "button: League table"}, Host.drawn);
        Click("Career");
        Assert.True(Get("CareerMenu").enabled && !Get("MainMenu").enabled && !Get("LeagueTable").enabled);
        // Rebuilt so that the second path also starts from the main menu.
        Host.Clear();
        menu = Scenes.BuildMenu();
        Click("League table");
        Assert.True(Get("LeagueTable").enabled && !Get("MainMenu").enabled && !Get("CareerMenu").enabled);
    }

    [Fact]
    public void CareerMenuSavesTheNameAndResetsTheCareer() {
        ArcadeData arcade = menu.GetComponent("ArcadeData") as ArcadeData;
        arcade.levels[0].points = 3;
        Click("Career");
        // The name field cuts this to 25 characters; "A name longer than twenty" is exactly 25.
        Host.typed = "A name longer than twenty-five letters";
        // done_0 is an image button: the stub gives it a texture, and so a click, only when a file
        // of that name lies in Resources beside the test build.
        Click("done_0");
        Assert.Equal("A name longer than twenty", PlayerPrefs.GetString("HumanPlayerName"));
        Assert.Equal(1, PlayerPrefs.GetInt("HumanPlayerNameSet"));
        Assert.Equal(900, PlayerPrefs.GetInt("PlayerCash"));
        Assert.Equal("A name longer than twenty", (menu.GetComponent("LeagueData") as LeagueData).standings[0].name);
        Assert.Equal(0, arcade.levels[0].points);
        Assert.Equal(1, PlayerPrefs.GetInt("ArcadeDataSaved"));

        PlayerPrefs.SetInt("PlayerSetEngine", 2);
        PlayerPrefs.SetInt("PlayerCash", 50);
        // A single Reset career followed by Back changes nothing; two in a row reset the career.
        Click("Reset career");
        Click("Back");
        Assert.Equal(1, PlayerPrefs.GetInt("HumanPlayerNameSet"));
        Assert.Equal(2, PlayerPrefs.GetInt("PlayerSetEngine"));
        Click("Reset career");
        Click("Reset career");
        Assert.Equal(0, PlayerPrefs.GetInt("HumanPlayerNameSet"));
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerSetEngine"));
        Assert.Equal(900, PlayerPrefs.GetInt("PlayerCash"));
        Host.Frame();
        Assert.Contains("button: [done_0]", Host.drawn);
    }

    [Fact]
    public void LeagueTableShowsTheStandingsAndGoesBack() {
        PlayerPrefs.SetString("HumanPlayerName", "Anna");
        LeagueData league = menu.GetComponent("LeagueData") as LeagueData;
        league.reset();
        league.CurrentRace = 2;
        league.standings[1].points = 7;
        // drawn still holds the click frame, so one more frame is needed to show the table; races
        // left is 5 races − CurrentRace 2 = 3.
        Click("League table");
        Host.Frame();
        Assert.Equal(new[] {"button: Back", "label: Arab League", "label: Races left : 3", "label: Anna", "label: 0", "label: Omar", "label: 7", "label: Karim", "label: 0", "label: Yusuf", "label: 0"}, Host.drawn);
        Click("Back");
        Assert.True(Get("CareerMenu").enabled && !Get("LeagueTable").enabled);
    }
}
