using UnityEngine;

/// <summary>
/// The cars and part upgrades bought in arcade mode, kept in PlayerPrefs under per-car keys.
/// Part ids 0-3 are engine, brakes, suspension and weight.
/// </summary>
public class ArcadeCarsData
{
	private int carsCount = 6;
	
	private int partsCount = 4;
	
	public bool playerHasCar (int carId)
	{
		return PlayerPrefs.GetInt ("ArcadeCar" + carId + "Bought") == 1;
	}
	
	/// <summary>
	/// The level bought, 0 for none.
	/// </summary>
	public int playerHasPart (int carId, int partId)
	{
		return PlayerPrefs.GetInt ("ArcadeCar" + carId + "Part" + partId);
	}
	
	public void carBought (int carId)
	{
		PlayerPrefs.SetInt ("ArcadeCar" + carId + "Bought", 1);
	}
	
	public void partBought (int carId, int partId, int level)
	{
		PlayerPrefs.SetInt ("ArcadeCar" + carId + "Part" + partId, level);
	}
	
	public void resetCarData ()
	{
		for (int i = 0; i < carsCount; ++i) {
			PlayerPrefs.SetInt ("ArcadeCar" + i + "Bought", 0);
			for (int j = 0; j < partsCount; ++j)
				PlayerPrefs.SetInt ("ArcadeCar" + i + "Part" + j, 0);
		}
		
		// Car 0 is the one a new career drives (PlayerSetHood reads 0), so it stays owned.
		carBought (0);
	}
}
