// Stand-in for the ad service wrapper (ads are a service that is not rebuilt): each rewarded video
// counts as watched, and each request is recorded in asked.
using System.Collections.Generic;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;

	public bool IsTurnOffAdSetup;
	public string shareFBUrl = "https://example.com/bike-game";
	public string rateUrl = "https://example.com/bike-game/rate";
	public ProductID[] productIds;
	public readonly List<string> asked = new List<string>();

	void Awake()
	{
		Instance = this;
	}

	public void ShowPromoPopup()
	{
		asked.Add("ShowPromoPopup");
	}

	public void RateGame()
	{
		asked.Add("RateGame");
		Application.OpenURL(rateUrl);
		PlayerPrefManager.setIntVal(PlayerPrefManager.rated, 1);
	}

	/// <summary>
	/// An unlock video is handed on to the garage when it is open.
	/// </summary>
	public void ShowRewardedVideo(RewardType type)
	{
		asked.Add("ShowRewardedVideo " + type);
		if (type == RewardType.Unlock && UpgradeController_BM.mee)
			UpgradeController_BM.mee.WatchVideoSuccess();
	}

	public void ShareCallback()
	{
		asked.Add("ShareCallback");
		if (UpgradeController_BM.mee)
			UpgradeController_BM.mee.ShareSuccess();
	}
}
