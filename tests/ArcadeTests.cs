/*
 * Checks ArcadeData's level points, unlocking, cups, level times and reset on a freshly built menu
 * scene. Results are read both from its level array and from PlayerPrefs.
 */
using UnityEngine;
using Xunit;

// The stand-in's scene and saved values are static: every test runs in one collection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ArcadeTests {
    private readonly ArcadeData arcade;

    public ArcadeTests() {
        // xUnit makes a new instance for each test, so every test starts from an empty scene and
        // empty saved values, with the menu's Awake and Start already run.
        Host.Clear();
        arcade = Scenes.BuildMenu().GetComponent("ArcadeData") as ArcadeData;
    }

    [Fact]
    public void RaceResultSetsTheLevelsPoints() {
        arcade.racingLevel = 2;
        // Expected: on level 2 a finish of 2 gives 2 points and a finish of 5 leaves them. A
        // finish of 4 drops them to 0, and that 0 is also what gets saved.
        arcade.updateDataAfterRace(2);
        Assert.Equal(2, arcade.levels[2].points);
        arcade.updateDataAfterRace(5);
        Assert.Equal(2, arcade.levels[2].points);
        arcade.updateDataAfterRace(4);
        Assert.Equal(0, arcade.levels[2].points);
        Assert.Equal(0, PlayerPrefs.GetInt("ArcadeLevel2Points"));
    }

    [Fact]
    public void NinePointsInTheOpenGroupUnlockTheNextFourAsNew() {
        arcade.levels[0].points = 3;
        arcade.levels[1].points = 3;
        arcade.levels[2].points = 2;
        arcade.saveData();
        // 3 + 3 + 2 = 8 points in levels 0-3 is one short of nine, so level 4 stays locked until
        // the race on level 3 makes up the difference.
        Assert.Equal(1, arcade.getPointsToUnlock());
        Assert.True(arcade.levels[4].locked);
        arcade.racingLevel = 3;
        arcade.updateDataAfterRace(3);
        for (int i = 4; i < 8; i++) Assert.True(!arcade.levels[i].locked && arcade.levels[i].isNew);
        Assert.True(arcade.levels[8].locked);
        Assert.Equal(3, arcade.getLastUnlockedStage());
    }

    [Fact]
    public void SavedProgressReloadsInAFreshArcadeData() {
        arcade.levels[0].points = 3;
        arcade.levels[6].locked = false;
        arcade.saveData();
        ArcadeData fresh = new GameObject("other").AddComponent<ArcadeData>();
        // Host.Start reaches only this new component, as the menu's scripts are already started;
        // its levels must come from the saved values.
        Host.Start();
        Assert.Equal(3, fresh.levels[0].points);
        Assert.False(fresh.levels[6].locked);
        Assert.True(fresh.levels[7].locked);
    }

    [Fact]
    public void CupsNeedEveryLevelAtTheirPoints() {
        // Expected cups: gold needs 3 points on every level, silver at least 2 and bronze at least
        // 1.
        foreach (LevelData level in arcade.levels) level.points = 3;
        Assert.True(arcade.hasGoldCup());
        arcade.levels[23].points = 2;
        Assert.False(arcade.hasGoldCup());
        Assert.True(arcade.hasSilverCup());
        arcade.levels[0].points = 1;
        Assert.False(arcade.hasSilverCup());
        Assert.True(arcade.hasBronzeCup());
        arcade.levels[5].points = 0;
        Assert.False(arcade.hasBronzeCup());
    }

    [Fact]
    public void LevelTimesAndDemolitionModeFollowTheRacingLevel() {
        arcade.racingLevel = 1;
        Assert.Equal(125f, arcade.getLevelTimes(1));
        Assert.True(arcade.inDemolitionMode());
        arcade.racingLevel = 0;
        Assert.Equal(65f, arcade.getLevelTimes(0));
        Assert.False(arcade.inDemolitionMode());
    }

    [Fact]
    public void ResetDataRestoresTheStartingPatternAndTheCars() {
        foreach (LevelData level in arcade.levels) {
            level.points = 3;
            level.locked = false;
        }
        PlayerPrefs.SetInt("hasGoldCup", 1);
        arcade.carBought(3);
        arcade.partBought(3, 1, 2);
        Assert.True(arcade.playerHasCar(3));
        Assert.Equal(2, arcade.playerHasPart(3, 1));
        arcade.resetData();
        // Only levels 0-3 end up unlocked, the same open group that the unlocking test starts
        // from.
        for (int i = 0; i < arcade.levelsCount; i++) Assert.True(arcade.levels[i].points == 0 && arcade.levels[i].locked == (i >= 4));
        Assert.Equal(0, PlayerPrefs.GetInt("hasGoldCup"));
        Assert.Equal(1, PlayerPrefs.GetInt("ArcadeLevel4locked"));
        Assert.False(arcade.playerHasCar(3));
        Assert.Equal(0, arcade.playerHasPart(3, 1));
        Assert.True(arcade.playerHasCar(0));
    }
}
