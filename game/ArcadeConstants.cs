/// <summary>
/// Builds the default 24-level career table that ArcadeData copies when it starts and when it
/// resets. The constructor fills every slot with a new LevelData that holds a scene name, three
/// rival car entries, a mode type, three target times and a lap count. It also sets the progress
/// fields points, isNew and locked to their starting values. ArcadeData later overwrites those
/// progress fields from PlayerPrefs and opens later groups of four as points add up. Each
/// construction allocates fresh objects and arrays, so two instances share no state.
/// </summary>
public class ArcadeConstants
{
	/// <summary>
	/// Always 24 entries, built by the constructor. ArcadeData copies them by index up to its own
	/// levelsCount, so both counts must stay equal.
	/// </summary>
	public LevelData[] levels;
	
	/// <summary>
	/// Must match ArcadeData.levelsCount, or initializeLevels reads past this array or leaves slots
	/// null.
	/// </summary>
	private int levelsCount = 24;
	
	/// <summary>
	/// Builds the default career table. Each new instance holds fresh LevelData objects, so the
	/// callers that replace their progress with a new instance start from these defaults.
	/// </summary>
	public ArcadeConstants()
	{
		// The array starts with every slot null until the assignments below fill it.
		// ArcadeData.initializeLevels copies these LevelData references directly, so the objects
		// built here become the live career state that later races modify.
		levels = new LevelData[levelsCount];
		
		// Levels are laid out in groups of four. Indexes 0-3 start unlocked and every later level
		// starts locked. checkUnlock opens the next four at a time, so keep the count a multiple
		// of four.
		levels[0] = new LevelData();
		// ArcadeData looks up levels by array position, for both its PlayerPrefs keys and
		// racingLevel. It never reads id, so ids need not be unique or in order.
		levels[0].id = 1;
		// ArcadeData copies the scene name unchanged and does not read it in any of its own
		// methods.
		levels[0].scene = "RaceArab1";
		// This is the starting score. Once ArcadeDataSaved is 1, loadData replaces it with the
		// saved ArcadeLevel0Points value. updateDataAfterRace later sets it to 0, 1, 2 or 3.
		levels[0].points = 0;
		// checkUnlock sets isNew to true on each level of a group it opens. updateDataAfterRace
		// clears it for the level just raced. The first group starts with it false.
		levels[0].isNew = false;
		// Indexes 0-3 start unlocked, so on a fresh table getLastUnlockedStage finds index 4 as
		// the first locked level and returns 4/4+1 = 2. getPointsToUnlock then sums levels 0-3.
		levels[0].locked = false;
		// Three rival car entries per level. Keep the length at 3 when adding levels.
		levels[0].cars = new int[3];
		// Every entry here is 0. Across the table the entries run from 0 to 2, and ArcadeData
		// never reads them.
		levels[0].cars[0] = 0;
		levels[0].cars[1] = 0;
		levels[0].cars[2] = 0;
		// ArcadeData does not read this field. The stage number it reports comes from the index of
		// the first locked level, not from this value.
		levels[0].stage = 1;
		// Type 2 or 3 makes ArcadeData.inDemolitionMode return true. Type 0 does not.
		levels[0].type = 0;
		// Three target times, read by ArcadeData.getLevelTimes(position) with position 0-2. In
		// every shown level they ascend, so index 0 is the tightest time.
		levels[0].times = new float[3];
		// On this level getLevelTimes(0) returns 65 and getLevelTimes(2) returns 85. Because the
		// array has exactly three slots, a position of 3 or more throws IndexOutOfRangeException.
		levels[0].times[0] = 65;
		levels[0].times[1] = 75;
		levels[0].times[2] = 85;
		levels[0].laps = 1;
		
		// Index 1 belongs to the first open group, so its score counts toward the 9 points that
		// open levels 4-7. A first-place finish here contributes 3 of them.
		levels[1] = new LevelData();
		levels[1].id = 0;
		levels[1].scene = "RaceArab2Deliver";
		levels[1].points = 0;
		levels[1].isNew = false;
		levels[1].locked = false;
		levels[1].cars = new int[3];
		for (int i = 0; i < 3; ++i)
			levels[1].cars[i] = 0;
		levels[1].stage = 1;
		// Type 2 marks a delivery level, which inDemolitionMode treats as demolition mode.
		levels[1].type = 2;
		levels[1].times = new float[3];
		levels[1].laps = 1;
		for (int i = 0; i < 3; ++i)
			levels[1].times[i] = 0;
		levels[1].times[0] = 100;
		levels[1].times[1] = 125;
		levels[1].times[2] = 160;
		
		levels[2] = new LevelData();
		levels[2].id = 1;
		levels[2].scene = "RaceArab3";
		levels[2].points = 0;
		levels[2].isNew = false;
		levels[2].locked = false;
		levels[2].cars = new int[3];
		levels[2].cars[0] = 0;
		levels[2].cars[1] = 0;
		levels[2].cars[2] = 0;
		levels[2].stage = 1;
		levels[2].type = 0;
		levels[2].times = new float[3];
		levels[2].times[0] = 65;
		levels[2].times[1] = 75;
		levels[2].times[2] = 90;
		levels[2].laps = 1;
		
		levels[3] = new LevelData();
		levels[3].id = 1;
		levels[3].scene = "RaceArab4Night";
		levels[3].points = 0;
		levels[3].isNew = false;
		levels[3].locked = false;
		levels[3].cars = new int[3];
		levels[3].cars[0] = 0;
		levels[3].cars[1] = 0;
		levels[3].cars[2] = 1;
		levels[3].stage = 1;
		levels[3].type = 0;
		levels[3].times = new float[3];
		levels[3].times[0] = 90;
		levels[3].times[1] = 100;
		levels[3].times[2] = 110;
		levels[3].laps = 1;
		
		// This group, indexes 4-7, opens when levels 0-3 total at least 9 points, for example
		// 3+3+2+1. At the next save, checkUnlock clears locked and sets isNew on indexes 4-7.
		levels[4] = new LevelData();
		levels[4].id = 1;
		levels[4].scene = "RaceArab5Deliver";
		levels[4].points = 0;
		levels[4].isNew = false;
		// First level of the second group of four. From here on every level starts locked until
		// the previous group earns enough points.
		levels[4].locked = true;
		levels[4].cars = new int[3];
		for (int i = 0; i < 3; ++i)
			levels[4].cars[i] = 0;
		levels[4].cars[0] = 0;
		levels[4].cars[1] = 1;
		levels[4].cars[2] = 0;
		levels[4].stage = 1;
		levels[4].type = 2;
		levels[4].times = new float[3];
		levels[4].times[0] = 100;
		levels[4].times[1] = 115;
		levels[4].times[2] = 135;
		levels[4].laps = 1;
		
		levels[5] = new LevelData();
		levels[5].id = 1;
		levels[5].scene = "RaceArab2";
		levels[5].points = 0;
		levels[5].isNew = false;
		levels[5].locked = true;
		levels[5].cars = new int[3];
		levels[5].cars[0] = 1;
		levels[5].cars[1] = 1;
		levels[5].cars[2] = 0;
		levels[5].stage = 1;
		levels[5].type = 0;
		levels[5].times = new float[3];
		levels[5].times[0] = 65;
		levels[5].times[1] = 75;
		levels[5].times[2] = 85;
		levels[5].laps = 1;
		
		levels[6] = new LevelData();
		levels[6].id = 0;
		levels[6].scene = "RaceArab1Deliver";
		levels[6].points = 0;
		levels[6].isNew = false;
		levels[6].locked = true;
		levels[6].cars = new int[3];
		for (int i = 0; i < 3; ++i)
			levels[6].cars[i] = 1;
		levels[6].stage = 1;
		levels[6].type = 2;
		levels[6].times = new float[3];
		levels[6].laps = 0;
		levels[6].times[0] = 63;
		levels[6].times[1] = 70;
		levels[6].times[2] = 79;
		levels[6].laps = 1;
		
		levels[7] = new LevelData();
		levels[7].id = 1;
		levels[7].scene = "RaceArab3";
		levels[7].points = 0;
		levels[7].isNew = false;
		levels[7].locked = true;
		levels[7].cars = new int[3];
		levels[7].cars[0] = 1;
		levels[7].cars[1] = 0;
		levels[7].cars[2] = 0;
		levels[7].stage = 1;
		levels[7].type = 0;
		levels[7].times = new float[3];
		levels[7].times[0] = 62;
		levels[7].times[1] = 67;
		levels[7].times[2] = 73;
		levels[7].laps = 1;
		
		// Group three, indexes 8-11. While index 8 is the first locked level, getLastUnlockedStage
		// returns 8/4+1 = 3 and getPointsToUnlock sums levels 4-7 against 9.
		levels[8] = new LevelData();
		// Scene names repeat across levels. The same track returns with tighter times and stronger
		// rival entries, so the scene alone does not identify a level.
		levels[8].id = 1;
		levels[8].scene = "RaceArab4Night";
		levels[8].points = 0;
		levels[8].isNew = false;
		levels[8].locked = true;
		levels[8].cars = new int[3];
		levels[8].cars[0] = 0;
		levels[8].cars[1] = 1;
		levels[8].cars[2] = 1;
		levels[8].stage = 1;
		levels[8].type = 0;
		levels[8].times = new float[3];
		levels[8].times[0] = 80;
		levels[8].times[1] = 85;
		levels[8].times[2] = 90;
		levels[8].laps = 1;
		
		levels[9] = new LevelData();
		levels[9].id = 1;
		levels[9].scene = "RaceArab5Deliver";
		levels[9].points = 0;
		levels[9].isNew = false;
		levels[9].locked = true;
		levels[9].cars = new int[3];
		levels[9].cars[0] = 1;
		levels[9].cars[1] = 1;
		levels[9].cars[2] = 2;
		levels[9].stage = 1;
		levels[9].type = 2;
		levels[9].times = new float[3];
		levels[9].times[0] = 85;
		levels[9].times[1] = 92;
		levels[9].times[2] = 108;
		levels[9].laps = 1;
		
		levels[10] = new LevelData();
		levels[10].id = 1;
		levels[10].scene = "RaceArab1";
		levels[10].points = 0;
		levels[10].isNew = false;
		levels[10].locked = true;
		levels[10].cars = new int[3];
		levels[10].cars[0] = 1;
		levels[10].cars[1] = 2;
		levels[10].cars[2] = 0;
		levels[10].stage = 1;
		levels[10].type = 0;
		levels[10].times = new float[3];
		levels[10].times[0] = 57;
		levels[10].times[1] = 64;
		levels[10].times[2] = 70;
		levels[10].laps = 1;
		
		levels[11] = new LevelData();
		levels[11].id = 1;
		levels[11].scene = "RaceArab2Deliver";
		levels[11].points = 0;
		levels[11].isNew = false;
		levels[11].locked = true;
		levels[11].cars = new int[3];
		levels[11].cars[0] = 1;
		levels[11].cars[1] = 2;
		levels[11].cars[2] = 2;
		levels[11].stage = 2;
		levels[11].type = 2;
		levels[11].times = new float[3];
		levels[11].times[0] = 88;
		levels[11].times[1] = 100;
		levels[11].times[2] = 115;
		levels[11].laps = 1;
		
		// Group four, indexes 12-15. While index 12 is the first locked level, the stage is 12/4+1
		// = 4 and getPointsToUnlock sums levels 8-11.
		levels[12] = new LevelData();
		levels[12].id = 1;
		levels[12].scene = "RaceArab3";
		levels[12].points = 0;
		levels[12].isNew = false;
		levels[12].locked = true;
		levels[12].cars = new int[3];
		levels[12].cars[0] = 2;
		levels[12].cars[1] = 1;
		levels[12].cars[2] = 0;
		levels[12].stage = 2;
		levels[12].type = 0;
		levels[12].times = new float[3];
		levels[12].times[0] = 58;
		levels[12].times[1] = 64;
		levels[12].times[2] = 70;
		levels[12].laps = 1;
		
		levels[13] = new LevelData();
		levels[13].id = 1;
		levels[13].scene = "RaceArab4";
		levels[13].points = 0;
		levels[13].isNew = false;
		levels[13].locked = true;
		levels[13].cars = new int[3];
		levels[13].cars[0] = 2;
		levels[13].cars[1] = 2;
		levels[13].cars[2] = 1;
		levels[13].stage = 1;
		levels[13].type = 0;
		levels[13].times = new float[3];
		levels[13].times[0] = 80;
		levels[13].times[1] = 100;
		levels[13].times[2] = 120;
		levels[13].laps = 1;
		
		levels[14] = new LevelData();
		levels[14].id = 1;
		levels[14].scene = "RaceArab5Night";
		levels[14].points = 0;
		levels[14].isNew = false;
		levels[14].locked = true;
		levels[14].cars = new int[3];
		for (int i = 0; i < 3; ++i)
			levels[14].cars[i] = 0;
		levels[14].stage = 1;
		levels[14].type = 0;
		levels[14].times = new float[3];
		levels[14].times[0] = 65;
		levels[14].times[1] = 70;
		levels[14].times[2] = 75;
		levels[14].laps = 1;
		
		levels[15] = new LevelData();
		levels[15].id = 1;
		levels[15].scene = "RaceArab1Deliver";
		levels[15].points = 0;
		levels[15].isNew = false;
		levels[15].locked = true;
		levels[15].cars = new int[3];
		levels[15].cars[0] = 1;
		levels[15].cars[1] = 1;
		levels[15].cars[2] = 2;
		levels[15].stage = 3;
		levels[15].type = 2;
		levels[15].times = new float[3];
		levels[15].times[0] = 60;
		levels[15].times[1] = 64;
		levels[15].times[2] = 68;
		levels[15].laps = 1;
		
		// Group five, indexes 16-19. While index 16 is the first locked level, the stage is 5 and
		// getPointsToUnlock sums levels 12-15.
		levels[16] = new LevelData();
		levels[16].id = 1;
		levels[16].scene = "RaceArab2";
		levels[16].points = 0;
		levels[16].isNew = false;
		levels[16].locked = true;
		levels[16].cars = new int[3];
		levels[16].cars[0] = 2;
		levels[16].cars[1] = 2;
		levels[16].cars[2] = 2;
		levels[16].stage = 3;
		levels[16].type = 0;
		levels[16].times = new float[3];
		levels[16].times[0] = 60;
		levels[16].times[1] = 66;
		levels[16].times[2] = 72;
		levels[16].laps = 1;
		
		levels[17] = new LevelData();
		levels[17].id = 1;
		levels[17].scene = "RaceArab5Deliver";
		levels[17].points = 0;
		levels[17].isNew = false;
		levels[17].locked = true;
		levels[17].cars = new int[3];
		levels[17].cars[0] = 1;
		levels[17].cars[1] = 2;
		levels[17].cars[2] = 2;
		levels[17].stage = 1;
		levels[17].type = 2;
		levels[17].times = new float[3];
		levels[17].times[0] = 80;
		levels[17].times[1] = 88;
		levels[17].times[2] = 96;
		levels[17].laps = 1;
		
		levels[18] = new LevelData();
		levels[18].id = 17;
		levels[18].scene = "RaceArab1";
		levels[18].points = 0;
		levels[18].isNew = false;
		levels[18].locked = true;
		levels[18].cars = new int[3];
		levels[18].cars[0] = 2;
		levels[18].cars[1] = 2;
		levels[18].cars[2] = 1;
		levels[18].stage = 1;
		levels[18].type = 0;
		levels[18].times = new float[3];
		levels[18].times[0] = 52;
		levels[18].times[1] = 57;
		levels[18].times[2] = 62;
		levels[18].laps = 1;
		
		levels[19] = new LevelData();
		levels[19].id = 19;
		levels[19].scene = "RaceArab4Night";
		levels[19].points = 0;
		levels[19].isNew = false;
		levels[19].locked = true;
		levels[19].cars = new int[3];
		levels[19].cars[0] = 2;
		levels[19].cars[1] = 2;
		levels[19].cars[2] = 2;
		levels[19].stage = 3;
		levels[19].type = 0;
		levels[19].times = new float[3];
		levels[19].times[0] = 72;
		levels[19].times[1] = 80;
		levels[19].times[2] = 88;
		levels[19].laps = 1;
		
		// This is the last group, indexes 20-23. Once it opens no level is locked.
		// getLastUnlockedStage then falls back to 2, so getPointsToUnlock sums levels 0-3 again,
		// and checkUnlock finds no locked index and changes nothing.
		levels[20] = new LevelData();
		levels[20].id = 1;
		levels[20].scene = "RaceArab3";
		levels[20].points = 0;
		levels[20].isNew = false;
		levels[20].locked = true;
		levels[20].cars = new int[3];
		levels[20].cars[0] = 2;
		levels[20].cars[1] = 1;
		levels[20].cars[2] = 2;
		levels[20].stage = 3;
		levels[20].type = 0;
		levels[20].times = new float[3];
		levels[20].times[0] = 54;
		levels[20].times[1] = 58;
		levels[20].times[2] = 62;
		levels[20].laps = 1;
		
		levels[21] = new LevelData();
		levels[21].id = 1;
		levels[21].scene = "RaceArab1Deliver";
		levels[21].points = 0;
		levels[21].isNew = false;
		levels[21].locked = true;
		levels[21].cars = new int[3];
		levels[21].cars[0] = 2;
		levels[21].cars[1] = 1;
		levels[21].cars[2] = 0;
		levels[21].stage = 1;
		levels[21].type = 2;
		levels[21].times = new float[3];
		levels[21].times[0] = 57;
		levels[21].times[1] = 61;
		levels[21].times[2] = 65;
		levels[21].laps = 1;
		
		levels[22] = new LevelData();
		levels[22].id = 1;
		levels[22].scene = "RaceArab5Night";
		levels[22].points = 0;
		levels[22].isNew = false;
		levels[22].locked = true;
		levels[22].cars = new int[3];
		levels[22].cars[0] = 2;
		levels[22].cars[1] = 2;
		levels[22].cars[2] = 2;
		// Entries are assigned individually, so every index from 0 to 23 must be set. Any index
		// left out stays null and breaks the loops over levelsCount.
		levels[22].stage = 5;
		levels[22].type = 0;
		levels[22].times = new float[3];
		levels[22].times[0] = 60;
		levels[22].times[1] = 65;
		levels[22].times[2] = 70;
		levels[22].laps = 1;
		
		// Index 23 is levelsCount - 1, the last slot. The cup checks in ArcadeData loop up to this
		// index, so a gold cup needs 3 points here as on every other level.
		levels[23] = new LevelData();
		levels[23].id = 1;
		levels[23].scene = "RaceArab1";
		levels[23].points = 0;
		levels[23].isNew = false;
		levels[23].locked = true;
		levels[23].cars = new int[3];
		levels[23].cars[0] = 2;
		levels[23].cars[1] = 2;
		levels[23].cars[2] = 2;
		levels[23].stage = 4;
		levels[23].type = 0;
		levels[23].times = new float[3];
		// At 49, this is the lowest first target time anywhere in the table.
		levels[23].times[0] = 49;
		levels[23].times[1] = 52;
		levels[23].times[2] = 55;
		levels[23].laps = 1;
	}
}
