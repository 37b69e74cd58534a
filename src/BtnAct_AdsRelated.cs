/*
 * Button callbacks for social, store, ad and Play Games features. Each non-empty handler first
 * returns when AdsManager reports the ad setup turned off. It then forwards to a singleton
 * service: Play Games, the more-games link, a share, an in-app purchase or a rewarded video.
 * Achievement and leaderboard screens open only on Android.
 */
using UnityEngine;

public class BtnAct_AdsRelated : MonoBehaviour
{
		
	public static BtnAct_AdsRelated myScript;
	void Awake ()
	{
		myScript = this;
	}

	void Start ()
	{

	}


	public void Call_Authenticate ()
	{
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;
		PlayGameServicesHandler.Instance.PlayGamesButtonClick ();

	}


	public void Call_MoreGames ()
	{
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;
		// The more-games manager may be absent, so the call is skipped rather than dereferencing
		// null.
		if (MyAdsManager.myScript != null) {
			MyAdsManager.myScript.Check_MoreGamesLink ();
		}
	}


	

	public void Call_FBLike ()
	{
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;
		Application.OpenURL ("https://www.facebook.com/examplestudio/");
	}

	public void Call_FbShare ()
	{
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;
		FacebookHandler.Instance.Share ();
	}

	public void Call_Feedback ()
	{
	}
	

	public void Call_AchShow ()
	{
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;
		// On any other platform it only logs a message and returns.
		if (Application.platform != RuntimePlatform.Android) {
			print ("Calling Achievements in PC");
			return;
		}
		
		PlayGameServicesHandler.Instance.ShowAcheivements ();


	}

	public void Call_LbShow ()
	{
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;
		
		if (Application.platform != RuntimePlatform.Android) {
			print ("Calling Achievements in PC");
			return;
		}
		
		// Null is passed as the leaderboard argument, leaving the choice of what to show to the
		// handler.
		PlayGameServicesHandler.Instance.ShowLeaderBoard (null);

	}




	public void Call_PromoCode ()
	{
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;
		
		AdsManager.Instance.ShowPromoPopup ();
	}


	public void Call_RateGame () {
		if (AdsManager.Instance.IsTurnOffAdSetup)
			return;

		AdsManager.Instance.RateGame();
		// After rating, the menu refreshes its rate button, but only if a menu instance exists.
		if (Menu_BikeMaster.instance) {
			Menu_BikeMaster.instance.CheckRateButton();
		}
	}

	


	
	public void Call_PuchaseCheck(int _value) {
		if (AdsManager.Instance.IsTurnOffAdSetup)
		return;

		Purchaser.Instance.BuyProductID(_value);
	}
	

		

	public void Call_FBWithOutId() {
		
	}



	public void Call_RewardVideo(RewardType _videotype) {

		if (AdsManager.Instance.IsTurnOffAdSetup)
			return;
		


		
		AdsManager.Instance.ShowRewardedVideo(_videotype);
	}
	/// <summary>
	/// Integer overload that maps 0 to coins, 1 to unlock, 2 to resume and 3 to double reward; any
	/// other value shows nothing.
	/// </summary>
	public void Call_RewardVideo(int _videotype) {
		

		if (AdsManager.Instance.IsTurnOffAdSetup)
			return;


		switch (_videotype) {
			case 0:
		
				AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
				break;
			case 1:
		
				AdsManager.Instance.ShowRewardedVideo(RewardType.Unlock);
				break;
			case 2:
		
				AdsManager.Instance.ShowRewardedVideo(RewardType.WatchToResume);
				break;
			case 3:
		
				AdsManager.Instance.ShowRewardedVideo(RewardType.DoubleReward);
				break;
		}
	}

}
