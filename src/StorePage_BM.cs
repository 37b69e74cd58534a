/*
 * Runs a store popup. On enable it becomes the static Instance, fills price texts, shows the blur
 * background, scales in with iTween, runs unlock checks and opens page 0. gotoPage slides Slider
 * to a page pose and swaps which store buttons are active, while handlePrvNxtButtons hides the
 * arrow that matches AtPosition. Close scales the popup out and deactivates it 0.2 s later,
 * reopening the menu when Menu_BikeMaster.iAmIn is "menu". Purchases go to BtnAct_AdsRelated,
 * where index -1 requests a rewarded video for coins.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class StorePage_BM : MonoBehaviour
{
	public GameObject blurBg;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;
	public Text[] itemsTxt;
	public GameObject Slider;
	public GameObject storeBtn_1;
	public GameObject storeBtn_2;
	public GameObject storeBtn_3;
	public GameObject storeBtn_4;
	public GameObject storeBtn_5;
	public GameObject storeBtn_6;
	public GameObject storeBtn_7;
	public Transform[] pagePoses;
	public Transform[] prvNxtBtns;

	private int AtPosition;
	float val=1000f;

	public bool isStore;
	public static StorePage_BM Instance;
	
	void OnDisable()
	{
		Instance=null;
	}
	void OnEnable () 
	{
		Instance=this;
		PriceDisplay();

		blurBg.gameObject.SetActive(true);	

		// Close tweens the scale to zero, so each reopen grows back to one after a 0.15 s delay.
		iTween.ScaleTo(gameObject,iTween.Hash("scale",Vector3.one,"time",0.25f,"delay",0.15f,"easetype",iTween.EaseType.easeOutBack));

		if(storeBtn_1)
		{
			storeBtn_1.gameObject.SetActive(true);
		}
		if(storeBtn_2)
		{
			storeBtn_2.gameObject.SetActive(true);
		}
		if(storeBtn_3)
		{
			storeBtn_3.gameObject.SetActive(true);
		}
		if(storeBtn_4)
		{
			storeBtn_4.gameObject.SetActive(false);
		}
		if(storeBtn_5)
		{
			storeBtn_5.gameObject.SetActive(false);
		}
		if(storeBtn_6)
		{
			storeBtn_6.gameObject.SetActive(false);
		}
		if(storeBtn_7)
		{
			storeBtn_7.gameObject.SetActive(false);
		}
		
		handlePrvNxtButtons();
		AssaingPrices();
		// gotoPage(0) runs afterwards and sets buttons 1-3 active again, so their final state on
		// page 0 is the one set there.
		CheckForButtonVisibility();
		StoreButtonHandler.instance.CheckUnlock ();
		gotoPage(0);
		StoreButtonHandler.instance.CheckUnlock ();
	}
	void AssaingPrices()
	{
	}
	public void Close()
	{
		blurBg.gameObject.SetActive(false);
		iTween.ScaleTo(gameObject,iTween.Hash("scale",Vector3.zero,"time",0.15f,"delay",0,"easetype",iTween.EaseType.easeInBack));

		if(Menu_BikeMaster.iAmIn=="menu")
		{
			openMenu();
		}
		
		// The 0.2 s delay lets the 0.15 s scale-out finish before the object is deactivated.
		Invoke("CloseStore",0.2f);
	}

	void CloseStore()
	{
		gameObject.SetActive(false);
	}
	
	public void openMenu()
	{
		
		Menu_BikeMaster.instance.Open(0);
	}	
	void hideStore()
	{
		gameObject.SetActive(false);
	}
	public void Open()
	{
		gameObject.SetActive(true);
	}
	public void OpenMenu()
	{
        Close();
	}

	public void CheckForUnlockBikes()
	{


		int[] allVal=PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked,1,10);


		PlayerPrefs.SetString (PlayerPrefManager.AllbikesDone,"true");
		
		// i runs 1 to 9, so indices 0 to 8 are set to 0, and the array is saved after each write.
		for(int i=1;i<10;i++)
		{			
			allVal[i-1]=0;
			PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked,allVal);			
		}
		CheckForButtonVisibility ();
	}

	public void unlockalllevels()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked,LevelButtonsCreator_BM.totalLevelsInGameW1);	
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked,LevelButtonsCreator_BM.totalLevelsInGameW2);	
		CheckForButtonVisibility ();
	}

	bool CheckBikeUnlocks()
	{
		bool ret=true;

		int[] allVal=PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked,0,0);

		// Returns true only if every entry except the last is zero: [0,0,5] gives true, and
		// [0,3,0] gives false.
		for(int i=1;i<allVal.Length;i++)
		{			
			if(allVal[i-1]==0)			{
				
				allVal[i-1]=0;
				PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked,allVal);
			}
			else
			{
				ret=false;
			}
		}
		return ret;
	}
	void CheckForButtonVisibility()
	{
		
		if(isStore)
		{
			bool levelFlag=false;
			bool bikeFlag=false;

			// Both world counters must reach their level totals; a missing key reads as 1.
			if(PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked,1)>=LevelButtonsCreator_BM.totalLevelsInGameW1 && PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked,1)>=LevelButtonsCreator_BM.totalLevelsInGameW2 )			
			{
				levelFlag=true;
			}
			if(CheckBikeUnlocks())
			{
				bikeFlag=true;
			}

			print ("CON::"+levelFlag+":::"+bikeFlag);

			if(levelFlag)
			{
				storeBtn_1.gameObject.SetActive(false);
			}

			if(bikeFlag)			
			{
				storeBtn_2.gameObject.SetActive(false);
			}

			// storeBtn_3 is hidden only when both the level and bike conditions hold.
			if(levelFlag && bikeFlag)
			{
				storeBtn_3.gameObject.SetActive(false);
			}
		}
	}

	public void gotoPage(int num)
	{
		if(Slider)
		{
			// num must be a valid index into pagePoses, and the target is a local position.
			iTween.MoveTo(Slider,iTween.Hash("position",pagePoses[num].localPosition,"time",0.5f,"isLocal",true));
		}
		AtPosition=num;
		handlePrvNxtButtons();
		// Only pages 0 and 1 change button visibility; page 1 leaves storeBtn_7 as it was.
		if(num==0)
		{
			storeBtn_1.gameObject.SetActive(true);
			storeBtn_2.gameObject.SetActive(true);
			storeBtn_3.gameObject.SetActive(true);
			if(storeBtn_4)
			{
				storeBtn_4.gameObject.SetActive(false);
			}
			if(storeBtn_5)
			{
				storeBtn_5.gameObject.SetActive(false);
			}
			if(storeBtn_6)
			{
				storeBtn_6.gameObject.SetActive(false);
			}
			if(storeBtn_7)
			{
				storeBtn_7.gameObject.SetActive(false);
			}


		}
		else if(num==1)
		{
			storeBtn_1.gameObject.SetActive(false);
			storeBtn_2.gameObject.SetActive(false);
			storeBtn_3.gameObject.SetActive(false);

			if(storeBtn_4)
			{
				storeBtn_4.gameObject.SetActive(true);
			}
			if(storeBtn_5)
			{
				storeBtn_5.gameObject.SetActive(true);
			}
			if(storeBtn_6)
			{
				storeBtn_6.gameObject.SetActive(true);
			}
		}
		
	}

	void handlePrvNxtButtons()
	{
		if(prvNxtBtns.Length>0)
		{
			foreach(Transform t in prvNxtBtns)
			{
				t.gameObject.SetActive(true);
			}
			// Arrow i is hidden on page i, so on page 0 the first entry of prvNxtBtns is hidden.
			prvNxtBtns[AtPosition].gameObject.SetActive(false);
		}
	}

	public void BuyItem(int itemIndex){

		// -1 is the sentinel for a rewarded video; every other index goes to the purchase check.
		if (itemIndex == -1) {

			BtnAct_AdsRelated.myScript.Call_RewardVideo (RewardType.Coins);
			return;
		}

		BtnAct_AdsRelated.myScript.Call_PuchaseCheck (itemIndex);

	}

	/// <summary>
	/// For Displaying of Assigned Local Prices to Users
	/// </summary>
	public void PriceDisplay(){

		for(int i=0;i<itemsTxt.Length;i++)
		{
			if(itemsTxt[i]!=null)
			{
				// Text i receives the price for item index i; null slots are skipped, so the
				// indices stay aligned.
				MyAdsManager.myScript.Set_InAppPrice (itemsTxt [i],i);
			}
		}
	}
}
