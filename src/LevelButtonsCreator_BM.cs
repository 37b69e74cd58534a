/*
 * Builds the level tiles under this object on Start: one clone of tilePrefab for each level of the
 * selected world (world 2, or else world 1), placed tileSpacing apart along local x. Each tile is
 * labelled with its number and wired to the focus point, the slider and this creator. RefreshTiles
 * then locks every tile past that world's saved unlocked count.
 */
using UnityEngine;

/// <summary>
/// Creates the level tiles of the selected world, numbered from 1 and locked past the world's
/// unlocked count.
/// </summary>
public class LevelButtonsCreator_BM : MonoBehaviour
{
	public static LevelButtonsCreator_BM mee;
	public static int totalLevelsInGame = 15;
	public static int totalLevelsInGameW1 = 15;
	public static int totalLevelsInGameW2 = 15;

	public LevelSObject tilePrefab;
	public Transform focusPoint;
	public SliderControllerNew sliderControlerRef;
	public float tileSpacing = 5;
	public LevelSObject[] lvlButtons;

	void Awake()
	{
		mee = this;
	}

	void Start()
	{
		lvlButtons = new LevelSObject[SelectWorld_BM.selectedWorld == 2 ? totalLevelsInGameW2 : totalLevelsInGameW1];
		for (int i = 0; i < lvlButtons.Length; i++)
		{
			LevelSObject tile = Instantiate(tilePrefab);
			tile.transform.SetParent(transform, false);
			tile.transform.localPosition = new Vector3(i * tileSpacing, 0, 0);
			tile.lvlNumber.text = (i + 1).ToString();
			tile.objToCheck = focusPoint;
			tile.sliderControlerRef = sliderControlerRef;
			tile.levelsBtnCreatorRef = this;
			lvlButtons[i] = tile;
		}
		RefreshTiles();
	}

	public void RefreshTiles()
	{
		string key = SelectWorld_BM.selectedWorld == 2 ? PlayerPrefManager.levels_Wb_Unlocked : PlayerPrefManager.levels_Wa_Unlocked;
		int unlocked = PlayerPrefManager.getIntVal(key, 1);
		for (int i = 0; i < lvlButtons.Length; i++)
		{
			// With no saved count, the default of 1 leaves only tile 1 open; a count of 3 opens
			// indexes 0 to 2.
			lvlButtons[i].isLock = i < unlocked ? 0 : 1;
			lvlButtons[i].UpdateSprite();
		}
	}
}
