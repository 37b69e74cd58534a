using UnityEngine;

/// <summary>
/// Holds the level prefabs, in level order.
/// </summary>
public class LevelsManager : MonoBehaviour
{
	public GameObject[] levels;

	public void instantiateLevels()
	{
		Instantiate(levels[LevelSelection_BikeMaster.SelectedLevel - 1]).transform.SetParent(transform, false);
	}
}
