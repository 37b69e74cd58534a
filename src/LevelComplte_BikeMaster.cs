using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-complete popup showing the reward won.
/// </summary>
public class LevelComplte_BikeMaster : MonoBehaviour
{
	public Text rewardText;

	public void Open()
	{
		gameObject.SetActive(true);
		rewardText.text = GameController.WonedReward;
	}
}
