/*
 * Keeps arcade progress for a fixed number of levels. Start copies the level definitions from
 * ArcadeConstants and then overwrites points, new and locked flags from PlayerPrefs once a save
 * exists. Race results write 0 to 3 points into the level at racingLevel. Every save first tries
 * to unlock the next group of four levels. Car and part calls pass through to the ArcadeCarsData
 * that Start creates, so they need Start to have run first.
 */
using UnityEngine;

public class LevelData
{
	public int id;
	public string scene;
	public int points;
	public bool isNew;
	public bool locked;
	public int[] cars;
	public int stage;
	public int type;
	public float[] times;
	public int laps;
}

public class ArcadeData : MonoBehaviour
{
	
	public LevelData[] levels;
	
	public int racingLevel;
	
	public int arcadeCash;
	
	private ArcadeCarsData carsData;
	
	public int levelsCount = 24;
	
	void Start ()
	{
		initializeLevels ();
		carsData = new ArcadeCarsData ();
	}
	
	void Update ()
	{
		
	}
	
	public float getLevelTimes (int position)
	{
		return levels [racingLevel].times [position];
	}
	
	public void initializeLevels ()
	{
		ArcadeConstants arcadeConstants = new ArcadeConstants ();
		levels = new LevelData[levelsCount];
		
		for (int i = 0; i < levelsCount; ++i) {
			// LevelData is a class, so this stores the same objects the constants array holds
			// rather than copies.
			levels [i] = arcadeConstants.levels [i];
		}
		
		// GetInt returns 0 for a missing key, so on a first run the constant values stay in place.
		if (PlayerPrefs.GetInt ("ArcadeDataSaved") == 1) {
			loadData ();
		}
	}
	
	/// <summary>
	/// The stage is the index of the first locked level divided by four, plus one. For example, a
	/// first lock at index 8 gives stage 3, and index 0 is raised to 1 so it gives stage 1. With
	/// nothing locked the result is 2.
	/// </summary>
	public int getLastUnlockedStage ()
	{
		for (int i = 0; i < levelsCount; ++i) {
			if (levels [i].locked) {
				if (i < 1)
					i = 1;
				return i / 4 + 1;
			}
		}
		
		return 2;
	}
	
	public int getPointsToUnlock ()
	{
		int stage = getLastUnlockedStage ();
		int pointsToUnlock = 9;
		// This subtracts the points of the four levels just before the first locked group. For
		// example, stage 3 sums levels 4 to 7, and a total of at least 9 out of 12 brings the
		// result to zero or below.
		for (int i = (stage - 2) * 4; i < (stage - 1) * 4; ++i) {
			pointsToUnlock -= levels [i].points;
		}
		return pointsToUnlock;
	}
	
	public void saveData ()
	{
		// Unlocking runs before the writes, so the newly opened group is saved in the same pass.
		checkUnlock ();
		
		for (int i = 0; i < levelsCount; ++i) {
			PlayerPrefs.SetInt ("ArcadeLevel" + i + "Points", levels [i].points);
			
			int value = 0;
			if (levels [i].isNew)
				value = 1;
			PlayerPrefs.SetInt ("ArcadeLevel" + i + "isNew", value);
			
			value = 0;
			if (levels [i].locked)
				value = 1;
			PlayerPrefs.SetInt ("ArcadeLevel" + i + "locked", value);
		}
		
		// The flag is written last, and initializeLevels reads it to decide whether to load.
		PlayerPrefs.SetInt ("ArcadeDataSaved", 1);
		Debug.Log ("Arcade Data Saved");
	}
	
	public void loadData ()
	{
		Debug.Log ("Load data");
		for (int i = 0; i < levelsCount; ++i) {
			levels [i].points = PlayerPrefs.GetInt ("ArcadeLevel" + i + "Points");
			
			if (PlayerPrefs.GetInt ("ArcadeLevel" + i + "isNew") == 1) {
				levels [i].isNew = true;
			} else {
				levels [i].isNew = false;
			}
			
			if (PlayerPrefs.GetInt ("ArcadeLevel" + i + "locked") == 1) {
				levels [i].locked = true;
			} else {
				levels [i].locked = false;
			}
		}
	}
	
	private void checkUnlock ()
	{
		// Opens the four levels starting at the first locked one and marks them new. If none is
		// locked, firstLocked stays levelsCount and nothing is rewritten.
		if (getPointsToUnlock () <= 0) {
			int firstLocked = levelsCount;
			for (int i = 0; i < levelsCount; ++i) {
				if (levels [i].locked) {
					firstLocked = i;
					break;
				}
			}
			
			// Relies on locked levels starting on a multiple of four, so a locked group lies
			// within 24.
			for (int i = firstLocked; i < (firstLocked + 4) && i < levelsCount; ++i) {
				levels [i].locked = false;
				levels [i].isNew = true;
			}
		}
	}
	
	public void resetData ()
	{
		ArcadeConstants arcadeConstants = new ArcadeConstants ();
		levels = new LevelData[levelsCount];
		
		for (int i = 0; i < levelsCount; ++i) {
			levels [i] = arcadeConstants.levels [i];
			arcadeConstants.levels [i].points = 0;
			levels [i].points = 0;
		}
		
		for (int i = 0; i < 4; ++i) {
			levels[i].locked = false;
		}
		
		for (int i = 4; i < levelsCount; ++i) {
			levels [i].locked = true;
		}
		
		resetCupsData ();
		
		carsData.resetCarData ();
		
		saveData ();
		
		// Start rebuilds levels from the constants, reloads the values just saved and replaces
		// carsData.
		Start ();
	}
	
	public void resetCupsData ()
	{
		PlayerPrefs.SetInt ("hasBronzeCup", 0);
		PlayerPrefs.SetInt ("hasSilverCup", 0);
		PlayerPrefs.SetInt ("hasGoldCup", 0);
	}
	
	public void updateDataAfterRace (int pos)
	{
		Debug.Log ("Updating data after race, pos: " + pos.ToString ());
		// Positions outside 1 to 4 keep the earlier points. Any other result overwrites them, even
		// when it is lower.
		if (pos == 1) {
			levels [racingLevel].points = 3;
		} else if (pos == 2) {
			levels [racingLevel].points = 2;
		} else if (pos == 3) {
			levels [racingLevel].points = 1;
		} else if (pos == 4) {
			levels [racingLevel].points = 0;
		}
		
		levels [racingLevel].isNew = false;
		
		saveData ();
	}
	
	public bool playerHasCar (int carId)
	{
		return carsData.playerHasCar (carId);
	}
	
	public int playerHasPart (int carId, int partId)
	{
		return carsData.playerHasPart (carId, partId);
	}
	
	public void carBought (int carId)
	{
		carsData.carBought (carId);
	}
	
	public void partBought (int carId, int partId, int level)
	{
		carsData.partBought (carId, partId, level);
	}
	
	public bool inDemolitionMode ()
	{
		// Level types 2 and 3 both count as demolition.
		if (levels [racingLevel].type == 2 || levels [racingLevel].type == 3) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// A cup needs every level at or above its threshold, which is 1, 2 or 3 points for bronze,
	/// silver and gold.
	/// </summary>
	public bool hasBronzeCup ()
	{
		for (int i = 0; i < levelsCount; ++i) {
			if (levels [i].points < 1)
				return false;
		}
		return true;
	}
	
	public bool hasSilverCup ()
	{
		for (int i = 0; i < levelsCount; ++i) {
			if (levels [i].points < 2)
				return false;
		}
		return true;
	}
	
	public bool hasGoldCup ()
	{
		for (int i = 0; i < levelsCount; ++i) {
			if (levels [i].points < 3)
				return false;
		}
		return true;
	}
}
