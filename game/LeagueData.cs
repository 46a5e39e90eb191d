using System;
using UnityEngine;

[System.Serializable]
public class Standing {
    public string name;
    public int points;
}

[System.Serializable]
public class LeagueData : MonoBehaviour {
    public string leagueName = "Arab League";
    // One race for each track, RaceArab1 to RaceArab5.
    public int NumberOfRaces = 5;
    public int CurrentRace = 0;
    // The player's entry first, then the three rivals.
    public Standing[] standings = new Standing[] {new Standing {name = "Player"}, new Standing {name = "Omar"}, new Standing {name = "Karim"}, new Standing {name = "Yusuf"}};

    public virtual void reset() {
        CurrentRace = 0;
        for (int i = 0; i < standings.Length; i++) standings[i].points = 0;
        standings[0].name = PlayerPrefs.GetString("HumanPlayerName");
    }
}
