/*
 * When CheckUnlock is called, hides the store offers the player no longer needs: the all-bikes
 * offers once the AllbikesDone pref holds "true", and the all-levels offers once both worlds'
 * unlocked counts reach their level totals. Awake publishes this object as instance.
 */
using UnityEngine;

/// <summary>
/// Hides the unlock-all offers the player already owns.
/// </summary>
public class StoreButtonHandler : MonoBehaviour
{
	public static StoreButtonHandler instance;

	public GameObject[] allBikesOffers;
	public GameObject[] allLevelsOffers;

	void Awake()
	{
		instance = this;
	}

	public void CheckUnlock()
	{
		if (PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone, "false") == "true")
		{
			foreach (GameObject o in allBikesOffers)
				o.SetActive(false);
		}
		if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= LevelButtonsCreator_BM.totalLevelsInGameW1 && PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) >= LevelButtonsCreator_BM.totalLevelsInGameW2)
		{
			foreach (GameObject o in allLevelsOffers)
				o.SetActive(false);
		}
	}
}
