/*
 * Level selection screen. Enabling it sets mee, animates three groups of objects in, clears the
 * daily-challenge flag and records the menu location. Open shows objs and hides objectsType1[1]
 * once every level of the selected world is unlocked. On every third opening it offers the buy-all
 * popup while both worlds still have locked levels. SelectedLevel, set by the level tiles, decides
 * whether the upgrade page may open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelection_BikeMaster : MonoBehaviour {

	public Menu_BikeMaster menuScriptRef;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public LevelButtonsCreator_BM levelButtonsCreatorRef;
	public SelectWorld_BM worldSelectionRef;
	public RateUs_BM rateScriptRef;
	int levelsUnlocked=1;
	public GameObject[] objs;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	float moveValue = 100;
	public static LevelSelection_BikeMaster mee;
	
	public Image title;
	public Sprite[] titleImgs;
	
	
	//Buy All Pack in one click
	public GameObject IAPPopup;
	public Text Text_IAPPopupCost;



	public static int SelectedLevel=0;
	public GameObject[] Mypoints;
	public GameObject myCamera, MyBike;

	// Use this for initialization
	void Start () {

		StoreButtonHandler.instance.CheckUnlock ();
	}
	

	void OnDisable()
	{
		// mee is null while the screen is disabled, so other code can test it first.
		mee = null;
	}



	public void showrating()
	{
		Debug.Log("showrate");
		rateScriptRef.Open();
		
		rateScriptRef.AssignText("Rate to support");
	}

	public void Open()
	{
		foreach(GameObject o in objs)
			{
				o.SetActive(true);
				print ("Open LS");
			}

		// Only worlds 1 and 2 are checked; for any other value objectsType1[1] stays visible.
		if(SelectWorld_BM.selectedWorld ==1)
			{
				if(PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked , 1) >= LevelButtonsCreator_BM.totalLevelsInGameW1)	
					{
						objectsType1[1].SetActive(false);
					}
			}
		else if(SelectWorld_BM.selectedWorld ==2)
			{
				if(PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked , 1) >= LevelButtonsCreator_BM.totalLevelsInGameW2)
					{
						objectsType1[1].SetActive(false);
					}
			}
			
		StaticVariables.levelSelectionOpenedCount++;
		// The count rises before the test, so openings 3, 6, 9 and so on qualify. A world counts
		// as locked unless its saved value equals its total exactly.
		if(StaticVariables.levelSelectionOpenedCount%3==0 && PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked , 1) != LevelButtonsCreator_BM.totalLevelsInGameW1 && PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked , 1) != LevelButtonsCreator_BM.totalLevelsInGameW2)
		{
			OpenIAPPopup();
		}

	}
	
	void OnEnable () {
		mee = this;
		
		
		foreach(GameObject o in objectsType1)
			{
				// MoveFrom starts at the offset and moves back, so type 1 objects drop in from 100
				// units above and type 2 rise from below, over one second.
				iTween.MoveFrom(o , iTween.Hash("y" , o.transform.position.y+moveValue , "time",1));
			}
		foreach(GameObject o in objectsType2)
			{
				iTween.MoveFrom(o , iTween.Hash("y" , o.transform.position.y-moveValue , "time",1));
			}
		
		foreach(GameObject o in objectsType3)
		{
			// Fades from fully transparent over half a second.
			iTween.FadeFrom(o , iTween.Hash("a" ,0, "time",0.5f));
		}
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
		
		Menu_BikeMaster.iAmIn = "LevelSelection";
	}

	public void Close()
	{
		foreach(GameObject o in objs)
		{
			o.SetActive(false);
		}
	}

	public void OpenWorldSelection()
	{
		Close();
		// OpenWorldSelection and OpenMenu both close this screen and open menu page 0.
		menuScriptRef.Open(0);
	}

	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0);
	}

	public void StoreLevlsunlock()
	{
		Debug.Log("unlock levels..");
		BtnAct_AdsRelated.myScript.Call_PuchaseCheck(0);
	}
	public void unlockalllevels()
	{
		// Writing each world's total makes the >= checks in Open pass, so objectsType1[1] stays
		// hidden on later openings.
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked,LevelButtonsCreator_BM.totalLevelsInGameW1);
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked,LevelButtonsCreator_BM.totalLevelsInGameW2);
		
		objectsType1[1].gameObject.SetActive(false);
			
		if(LevelButtonsCreator_BM.mee)
			LevelButtonsCreator_BM.mee.RefreshTiles();
	}

	void Update()
	{
		// The camera turns toward the bike every frame.
		myCamera.transform.LookAt (MyBike.transform);
	}

	public void OpenUpgrade()
	{
		// SelectedLevel is 1-based, so level 5 reads lvlButtons[4]; the page opens only if that
		// tile has isLock 0.
		if(levelButtonsCreatorRef.lvlButtons[SelectedLevel-1].isLock == 0)
			{
				Close();
				upgradeScriptRef.Open();
			}
	}
	
	
	public void OpenIAPPopup()
	{
		IAPPopup.SetActive (true);
		// Shows the price stored in prefs under the first product's id, or "Buy" if none is
		// stored.
		Text_IAPPopupCost.text = PlayerPrefs.GetString (AdsManager.Instance.productIds [0].id,"Buy");
		// Scales up to full size with an overshoot after a 0.1 second delay.
		iTween.ScaleTo (IAPPopup, iTween.Hash ("scale", Vector3.one, "time", 0.25f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBack));

	}
	
	public void IAPPopupBuyClick()
	{
		// Buys product 0, the same product whose price the popup shows, and only if a Purchaser
		// instance exists.
		if(Purchaser.Instance)
			Purchaser.Instance.BuyProductID (0);		
	}
	
	public void CloseIAPPopup()
	{
		IAPPopup.SetActive (false);
		iTween.ScaleTo (IAPPopup, iTween.Hash ("scale", Vector3.zero, "time", 0.15f, "delay", 0, "easetype", iTween.EaseType.easeInBack));
	}



}
