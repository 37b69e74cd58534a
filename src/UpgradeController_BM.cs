/*
 * Drives the upgrade screen where the player browses bikes, outfit parts and packs, sees each
 * item's stats and price, and unlocks items with coins, rewarded videos, a share, in-app purchases
 * or a timer. Picking a category (SelectCategory) or stepping through items (NextItem/PrevItem →
 * chooseItem) updates the preview on the BikeUpgrade_Menu, then checkLokStatsAndShowPrices redraws
 * the buy/continue button from the saved lock array. The static itemsLocksStatus array, where 0
 * means unlocked and 1 means locked, is read and written through PlayerPrefManager by almost every
 * method. Awake must run before anything reads prices, because it fills priceDetailsList.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeController_BM : MonoBehaviour
{
	/// <summary>
	/// One set of type-button sprites per category, indexed by item slot.
	/// </summary>
	[Serializable]
	public class TypeSkins
	{
		public Sprite[] skins;
	}

	/// <summary>
	/// One category's coin prices, indexed by item number minus one.
	/// </summary>
	[Serializable]
	public class PricesDetals
	{
		public int[] price;
	}

	public BikeUpgrade_Menu bikeUpgradeRef;

	public UpgradePage_BikeMaster upgradePageRef;

	public StorePage_BM storePageRef;

	public Button[] buttons;

	public Button[] typeButtons;

	public Button playButton;

	public Sprite[] plyButtonsSkins;

	public Text itemPriceTxt;

	public Text itemPriceTxt2;

	public GameObject bikeDetails;

	public GameObject coinImg;

	public GameObject BuyAlert;

	public GameObject ConnectTxtImg;

	public GameObject TimerBtn_Bike2;

	public GameObject TimerBtn_Bike5;

	public Image[] specsArray;

	public Sprite[] specsSkins;

	/// <summary>
	/// Category order here fixes the meaning of currentCategoryIndex across the class: 0 Bike, 1
	/// Jersey, 2 Helmet, 3 Pants, 4 Pack. priceDetailsList, buttons and buttonSkins use the same
	/// order.
	/// </summary>
	private string[] selections = new string[5]
	{
		"Bike",
		"Jersey",
		"Helmet",
		"Pants",
		"Pack"
	};

	/// <summary>
	/// Starts on Pack, matching currentCategoryIndex 4 below.
	/// </summary>
	private string currentSelection = "Pack";

	public Text _NameTxt;

	public static UpgradeController_BM mee;

	private int currentCategoryIndex = 4;

	/// <summary>
	/// The three spec tables are indexed directly by the 1-based item number, so entry 0 is never
	/// shown by chooseItem. Each value (0 to 4) picks a sprite from specsSkins.
	/// </summary>
	private int[] spec1Values = new int[11]
	{
		0,
		3,
		1,
		2,
		3,
		3,
		2,
		3,
		4,
		4,
		4
	};

	private int[] spec2Values = new int[11]
	{
		3,
		1,
		2,
		4,
		3,
		3,
		3,
		3,
		3,
		4,
		4
	};

	private int[] spec3Values = new int[11]
	{
		1,
		2,
		4,
		3,
		2,
		3,
		4,
		4,
		4,
		4,
		4
	};

	/// <summary>
	/// Name tables are indexed by item number minus one, e.g. item 3 shows entry 2.
	/// </summary>
	private string[] bikeNames = new string[10]
	{
		"Stingray VZR",
		"Hopper 500 XT",
		"LT Bumbleray",
		"Trailblazer II",
		"Thunderstorm",
		"Hazelslash",
		"Blazebird",
		"Tornado",
		"Lightning Bolter",
		"Blizz Ride"
	};

	private string[] packNames = new string[10]
	{
		"SpeedRay Pack",
		"Crimson Pack",
		"Fire Pack",
		"Dynamo Pack",
		"Alpha Pack",
		"Riders Pack",
		"Millennia Pack",
		"Esteem Pack",
		"Trophy Pack",
		"Ultimate Pack"
	};

	private int[] bikePrices = new int[10]
	{
		0,
		5000,
		10000,
		20000,
		30000,
		50000,
		75000,
		100000,
		125000,
		1500000
	};

	private int[] jerseyPrices = new int[10]
	{
		0,
		200,
		400,
		600,
		700,
		800,
		900,
		900,
		1000,
		1000
	};

	private int[] helmetPrices = new int[10]
	{
		0,
		100,
		200,
		250,
		300,
		300,
		350,
		400,
		600,
		650
	};

	private int[] pantsPrices = new int[10]
	{
		0,
		100,
		200,
		300,
		400,
		500,
		550,
		650,
		700,
		800
	};

	private int[] packPrices = new int[10]
	{
		0,
		5000,
		10000,
		20000,
		30000,
		50000,
		75000,
		100000,
		125000,
		1500000
	};

	/// <summary>
	/// Number of rewarded videos needed per item, indexed by item number minus one.
	/// </summary>
	public int[] array_iwatchVideoCount;

	public Sprite msprite_Share;

	public Image mImg_WatchVideo;

	public Text mtext_videoCount;

	public PricesDetals[] priceDetailsList = new PricesDetals[5];

	public Text text_Timer_Bike2;

	public Text text_Timer_Bike5;

	public TimeSpan difference_Bike2;

	public TimeSpan difference_Bike5;

	public DateTime SavedTime_Bike2;

	public DateTime SavedTime_Bike5;

	public Button IAPBtn;

	public GameObject unlockAllBikesIAPPopup;

	public Text Text_IAPCost;

	public Scrollbar scroll;

	public int currentItemSelectedIndex;

	public TypeSkins[] buttonSkins;

	public GameObject coinshare_pop;

	/// <summary>
	/// Shared lock flags for the ten items of whichever key was last loaded: 0 is unlocked, 1 is
	/// locked.
	/// </summary>
	public static int[] itemsLocksStatus;

	/// <summary>
	/// 1-based item number currently shown; NextItem/PrevItem move it and CheckPNBtnsStatus clamps
	/// it.
	/// </summary>
	private int currentItem = 1;

	/// <summary>
	/// Guards the Next/Prev coroutines so a second tap during the 0.4 s transition is ignored.
	/// </summary>
	private bool isReady = true;

	public GameObject nxtBtn;

	public GameObject PrevBtn;

	public int currentBike;

	public GameObject bikeEffect;

	private void Awake()
	{
		// Prices have to be copied in before any price lookup in checkLokStatsAndShowPrices or
		// isItemLocked.
		AddPricesInfo();
		getLocksStatus();
		// Seeds both timer keys with the current time on first run, so each countdown starts from
		// the first launch.
		if (!PlayerPrefManager.hasKey(PlayerPrefManager.Timer_Bike2))
		{
			PlayerPrefManager.setStrVal(PlayerPrefManager.Timer_Bike2, DateTime.Now.ToString());
		}
		if (!PlayerPrefManager.hasKey(PlayerPrefManager.Timer_Bike5))
		{
			PlayerPrefManager.setStrVal(PlayerPrefManager.Timer_Bike5, DateTime.Now.ToString());
		}
		itemsLocksStatus = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10);
		// Entry 1 is item 2; if it is already unlocked the timer in FixedUpdate is switched off,
		// otherwise its saved start time is parsed back from the stored string.
		if (itemsLocksStatus[1] == 0)
		{
			StaticVariables.Unlocked_Bike2 = true;
		}
		else
		{
			SavedTime_Bike2 = Convert.ToDateTime(PlayerPrefManager.getStrVal(PlayerPrefManager.Timer_Bike2, string.Empty));
		}
		if (itemsLocksStatus[4] == 0)
		{
			StaticVariables.Unlocked_Bike5 = true;
		}
		else
		{
			SavedTime_Bike5 = Convert.ToDateTime(PlayerPrefManager.getStrVal(PlayerPrefManager.Timer_Bike5, string.Empty));
		}
	}

	private void OnDisable()
	{
	}

	private void Start()
	{
		// Disabling the default category's buttons marks them as the current selection.
		buttons[currentCategoryIndex].interactable = false;
		typeButtons[currentCategoryIndex].interactable = false;
		updateTypeButtonSkins();
		// The scrollbar is reset after half a second rather than at once.
		Invoke("SetScrolValToStart", 0.5f);
		CheckPNBtnsStatus();
		StoreButtonHandler.instance.CheckUnlock();
	}

	private void FixedUpdate()
	{
		// Item 2 unlocks after one day. Example: 5 h 20 min 10 s elapsed shows "18:39:49"; once
		// Days reaches 1 the flag is saved and the screen refreshes if item 2 is on show.
		if (!StaticVariables.Unlocked_Bike2)
		{
			difference_Bike2 = DateTime.Now - SavedTime_Bike2;
			if (difference_Bike2.Hours >= 24 || difference_Bike2.Days >= 1)
			{
				itemsLocksStatus[1] = 0;
				PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, itemsLocksStatus);
				StaticVariables.Unlocked_Bike2 = true;
				if (currentItem == 2)
				{
					checkLokStatsAndShowPrices(2);
				}
			}
			else
			{
				text_Timer_Bike2.text = 23 - difference_Bike2.Hours + ":" + (59 - difference_Bike2.Minutes) + ":" + (59 - difference_Bike2.Seconds);
			}
		}
		// Item 5 unlocks after two days, by the same steps as item 2; for instance 30 h 5 min 0 s
		// elapsed shows "17:54:59".
		if (!StaticVariables.Unlocked_Bike5)
		{
			difference_Bike5 = DateTime.Now - SavedTime_Bike5;
			if (difference_Bike5.Hours >= 48 || difference_Bike5.Days >= 2)
			{
				itemsLocksStatus[4] = 0;
				PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, itemsLocksStatus);
				StaticVariables.Unlocked_Bike5 = true;
				if (currentItem == 5)
				{
					checkLokStatsAndShowPrices(5);
				}
			}
			else
			{
				// Counts down from 47:59:59 over the two days, using the whole elapsed hours.
				text_Timer_Bike5.text = 47 - (int)difference_Bike5.TotalHours + ":" + (59 - difference_Bike5.Minutes) + ":" + (59 - difference_Bike5.Seconds);
			}
		}
	}

	private void OnEnable()
	{
		// Unity stops coroutines when the object is disabled, so isReady is reset here in case a
		// Next/Prev transition was cut short.
		isReady = true;
		// Only the first enabled instance becomes the static reference.
		if (mee == null)
		{
			mee = this;
		}
	}

	private void SetScrolValToStart()
	{
		scroll.value = 0f;
	}

	/// <summary>
	/// If name matches no entry in selections, currentCategoryIndex keeps its old value while
	/// currentSelection still changes.
	/// </summary>
	public void SelectCategory(string name)
	{
		currentSelection = name;
		// Every category button is re-enabled first, then only the chosen one is disabled again
		// below.
		for (int i = 0; i < selections.Length; i++)
		{
			if (selections[i] == currentSelection)
			{
				currentCategoryIndex = i;
			}
			buttons[i].interactable = true;
		}
		UpgradePage_BikeMaster.instance.moveCamTo(currentCategoryIndex);
		buttons[currentCategoryIndex].interactable = false;
		Debug.Log("currentSelection-----" + currentSelection);
		updateTypeButtonSkins();
		// Stats and name panel only apply to Bike and Pack.
		if (currentSelection == selections[0] || currentSelection == selections[4])
		{
			bikeDetails.SetActive(true);
		}
		else
		{
			bikeDetails.SetActive(false);
		}
		scroll.value = 0f;
		resetTypeBtnsState();
		// Loads the lock flags of the new category's own key into the shared array.
		getLocksStatus();
	}

	/// <summary>
	/// Needs buttonSkins[currentCategoryIndex].skins to have at least as many sprites as
	/// typeButtons.
	/// </summary>
	private void updateTypeButtonSkins()
	{
		for (int i = 0; i < typeButtons.Length; i++)
		{
			typeButtons[i].image.overrideSprite = buttonSkins[currentCategoryIndex].skins[i];
		}
	}

	private void resetTypeBtnsState()
	{
		for (int i = 0; i < typeButtons.Length; i++)
		{
			typeButtons[i].interactable = true;
		}
	}

	/// <summary>
	/// numb is the 1-based item number; typeButtons and all price and lock arrays are read at numb
	/// - 1.
	/// </summary>
	public void chooseItem(int numb)
	{
		if (UpgradePage_BikeMaster.instance)
		{
			UpgradePage_BikeMaster.instance.SetBikesRotation();
		}
		currentItemSelectedIndex = numb;
		if (currentSelection == selections[0])
		{
			bikeUpgradeRef.current_bikeMenu = numb;
			UpdateSpecs(numb, 1);
		}
		else if (currentSelection == selections[1])
		{
			bikeUpgradeRef.current_jacketMenu = numb;
		}
		else if (currentSelection == selections[2])
		{
			bikeUpgradeRef.current_helmetMenu = numb;
		}
		else if (currentSelection == selections[3])
		{
			bikeUpgradeRef.current_pantMenu = numb;
		}
		else if (currentSelection == selections[4])
		{
			bikeUpgradeRef.current_bikeMenu = numb;
			bikeUpgradeRef.current_helmetMenu = numb;
			bikeUpgradeRef.current_jacketMenu = numb;
			bikeUpgradeRef.current_pantMenu = numb;
			UpdateSpecs(numb, 2);
		}
		resetTypeBtnsState();
		typeButtons[numb - 1].interactable = false;
		// The preview is refreshed before the price area so both show the same item.
		bikeUpgradeRef.UpdateBike();
		checkLokStatsAndShowPrices(numb);
	}

	/// <summary>
	/// Shows Continue for unlocked items, an in-app price and timer for locked items 2 and 5, and a
	/// coin price for other locked items. It reloads itemsLocksStatus from the bikes key on every
	/// call, whatever category is selected.
	/// </summary>
	public void checkLokStatsAndShowPrices(int index)
	{
		itemsLocksStatus = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10);
		itemPriceTxt2.fontSize = 60;
		// Item 1 is always treated as free.
		if (index == 1)
		{
			playButton.image.overrideSprite = plyButtonsSkins[0];
			itemPriceTxt.text = string.Empty;
			itemPriceTxt2.text = "Continue";
			itemPriceTxt2.gameObject.SetActive(true);
			ConnectTxtImg.gameObject.SetActive(false);
			mImg_WatchVideo.gameObject.SetActive(false);
			mtext_videoCount.gameObject.SetActive(false);
			coinImg.SetActive(false);
			TimerBtn_Bike2.SetActive(false);
			TimerBtn_Bike5.SetActive(false);
			UpdateOrgBikeVals();
			IAPBtn.interactable = false;
		}
		else
		{
			// Items 2 and 5 unlock through a timer, videos or an in-app purchase rather than
			// coins.
			if (index == 2 || index == 5)
			{
				int watchedCount = PlayerPrefs.GetInt("Bike_" + index);
				// Remaining videos, e.g. 3 required and 1 watched shows "2".
				mtext_videoCount.text = (array_iwatchVideoCount[index - 1] - watchedCount).ToString();
				if (itemsLocksStatus[index - 1] == 0)
				{
					playButton.image.overrideSprite = plyButtonsSkins[0];
					itemPriceTxt.text = string.Empty;
					itemPriceTxt2.text = "Continue";
					itemPriceTxt2.gameObject.SetActive(true);
					ConnectTxtImg.gameObject.SetActive(false);
					mImg_WatchVideo.gameObject.SetActive(false);
					mtext_videoCount.gameObject.SetActive(false);
					coinImg.SetActive(false);
					TimerBtn_Bike2.SetActive(false);
					TimerBtn_Bike5.SetActive(false);
					UpdateOrgBikeVals();
					IAPBtn.interactable = false;
				}
				else
				{
					playButton.image.overrideSprite = plyButtonsSkins[0];
					itemPriceTxt.text = string.Empty;
					if (index == 2)
					{
						// Store product slots 11 and 12 are the ones bought for items 2 and 5 in
						// isItemLocked.
						Set_InAppPrice(itemPriceTxt2, 11);
						TimerBtn_Bike2.SetActive(true);
						TimerBtn_Bike5.SetActive(false);
					}
					else if (index == 5)
					{
						Set_InAppPrice(itemPriceTxt2, 12);
						TimerBtn_Bike2.SetActive(false);
						TimerBtn_Bike5.SetActive(true);
					}
					itemPriceTxt2.gameObject.SetActive(true);
					ConnectTxtImg.gameObject.SetActive(false);
					coinImg.SetActive(false);
					UpdateOrgBikeVals();
					IAPBtn.interactable = true;
				}
			}
			// Covers items 3, 4 and 6 onward.
			if (index >= 3 && index != 5)
			{
				ConnectTxtImg.gameObject.SetActive(false);
				mImg_WatchVideo.gameObject.SetActive(false);
				mtext_videoCount.gameObject.SetActive(false);
				if (itemsLocksStatus[index - 1] == 1)
				{
					playButton.image.overrideSprite = plyButtonsSkins[1];
					// Example: in the Pack category, item 4 reads packPrices[3], so 20000 is
					// shown.
					itemPriceTxt.text = priceDetailsList[currentCategoryIndex].price[index - 1].ToString();
					itemPriceTxt2.gameObject.SetActive(true);
					ConnectTxtImg.gameObject.SetActive(false);
					itemPriceTxt2.text = priceDetailsList[currentCategoryIndex].price[index - 1].ToString();
					coinImg.SetActive(true);
					TimerBtn_Bike2.SetActive(false);
					TimerBtn_Bike5.SetActive(false);
					IAPBtn.interactable = true;
				}
				else
				{
					playButton.image.overrideSprite = plyButtonsSkins[0];
					itemPriceTxt.text = string.Empty;
					itemPriceTxt2.text = "Continue";
					coinImg.SetActive(false);
					ConnectTxtImg.gameObject.SetActive(false);
					TimerBtn_Bike2.SetActive(false);
					TimerBtn_Bike5.SetActive(false);
					UpdateOrgBikeVals();
					IAPBtn.interactable = false;
				}
			}
		}
	}

	/// <summary>
	/// Shows the store price string saved under the product's id, or "Buy" if none was saved; when
	/// IsTurnOffAdSetup is true the text is left as it was.
	/// </summary>
	private void Set_InAppPrice(Text _text, int _idcount)
	{
		if (!AdsManager.Instance.IsTurnOffAdSetup)
		{
			_text.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[_idcount].id, "Buy");
		}
	}

	/// <summary>
	/// Copies the preview choice for the current category into BikeUpgrade's static fields; a pack
	/// copies all four parts.
	/// </summary>
	private void UpdateOrgBikeVals()
	{
		if (currentCategoryIndex == 0)
		{
			BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
		}
		else if (currentCategoryIndex == 1)
		{
			BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
		}
		else if (currentCategoryIndex == 2)
		{
			BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
		}
		else if (currentCategoryIndex == 3)
		{
			BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
		}
		else if (currentCategoryIndex == 4)
		{
			BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
			BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
			BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
			BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
		}
	}

	/// <summary>
	/// Returns false only for item 0, item 1 or an item whose flag is 0. For other items it starts
	/// the unlock: coins for items 3, 4 and 6 onward (buying at once if affordable, otherwise
	/// opening the store), or store products 11 and 12 for items 2 and 5.
	/// </summary>
	public bool isItemLocked()
	{
		bool result = true;
		if (currentItemSelectedIndex == 0 || currentItemSelectedIndex == 1 || itemsLocksStatus[currentItemSelectedIndex - 1] == 0)
		{
			result = false;
		}
		else if (currentItemSelectedIndex >= 3 && currentItemSelectedIndex != 5)
		{
			if (priceDetailsList[currentCategoryIndex].price[currentItemSelectedIndex - 1] <= StoreManager.totalCoins)
			{
				BuyItemYes();
			}
			else
			{
				result = true;
				storePageRef.Open();
			}
		}
		else if (currentItemSelectedIndex == 2)
		{
			if (Purchaser.Instance)
			{
				Purchaser.Instance.BuyProductID(11);
			}
		}
		else if (currentItemSelectedIndex == 5 && Purchaser.Instance)
		{
			Purchaser.Instance.BuyProductID(12);
		}
		return result;
	}

	private void showBuyAlert()
	{
		BuyAlert.SetActive(true);
	}

	/// <summary>
	/// Deducts the coin price for the current category and item, saves the flag under the bikes
	/// key, then redraws the button. ShowLastBike is called for its all-bikes check; its return
	/// value is not used.
	/// </summary>
	public void BuyItemYes()
	{
		BuyAlert.SetActive(false);
		StoreManager.DeductCoins(priceDetailsList[currentCategoryIndex].price[currentItemSelectedIndex - 1]);
		itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
		PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, itemsLocksStatus);
		Debug.Log("  aft Val" + itemsLocksStatus[currentItemSelectedIndex - 1]);
		checkLokStatsAndShowPrices(currentItemSelectedIndex);
		if (currentItemSelectedIndex == 4 && AchievementUnlockHandler.myScript)
		{
			AchievementUnlockHandler.myScript.BikerSkull_Fifth();
		}
		MyAdsManager.myScript.ShowToastMsg("Bike Bought Successfully");
		ShowLastBike();
	}

	/// <summary>
	/// Only item 2 counts videos; the count is kept in PlayerPrefs under "Bike_2" and unlocks the
	/// item once it reaches the number in array_iwatchVideoCount[1].
	/// </summary>
	public void WatchVideoSuccess()
	{
		if (currentItemSelectedIndex == 2)
		{
			// Creates the counter at 0 on the first video so the read below starts from zero.
			if (!PlayerPrefs.HasKey("Bike_" + currentItemSelectedIndex))
			{
				PlayerPrefs.SetInt("Bike_" + currentItemSelectedIndex, 0);
			}
			int watchedCount = PlayerPrefs.GetInt("Bike_" + currentItemSelectedIndex);
			watchedCount++;
			PlayerPrefs.SetInt("Bike_" + currentItemSelectedIndex, watchedCount);
			Debug.Log("Count of video: " + watchedCount + " Videos to Watch: " + array_iwatchVideoCount[currentItemSelectedIndex - 1]);
			if (watchedCount >= array_iwatchVideoCount[currentItemSelectedIndex - 1])
			{
				itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
				PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, itemsLocksStatus);
				checkLokStatsAndShowPrices(currentItemSelectedIndex);
				Debug.LogError("Video Success: " + itemsLocksStatus[currentItemSelectedIndex - 1] + " currentItemSelectedIndex" + currentItemSelectedIndex);
				if (AchievementUnlockHandler.myScript)
				{
					AchievementUnlockHandler.myScript.BikeOn_First();
				}
			}
			mtext_videoCount.text = (array_iwatchVideoCount[currentItemSelectedIndex - 1] - watchedCount).ToString();
		}
	}

	/// <summary>
	/// Only item 3 is unlocked by a share, and a "Shared" marker is saved alongside.
	/// </summary>
	public void ShareSuccess()
	{
		if (currentItemSelectedIndex == 3)
		{
			PlayerPrefs.SetString("Shared", "Done");
			itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
			PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, itemsLocksStatus);
			checkLokStatsAndShowPrices(currentItemSelectedIndex);
			Debug.LogError("Share Success: " + itemsLocksStatus[currentItemSelectedIndex - 1] + " currentItemSelectedIndex" + currentItemSelectedIndex);
			if (AchievementUnlockHandler.myScript)
			{
				AchievementUnlockHandler.myScript.BikerSkull_Fifth();
			}
		}
	}

	/// <summary>
	/// Sets the all-bikes flag, then for i from 1 to 9 clears entries 0 to 8 and redraws the button
	/// for each item in turn.
	/// </summary>
	public void unlockAll_bikeyes()
	{
		PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
		for (int i = 1; i < 10; i++)
		{
			itemsLocksStatus[i - 1] = 0;
			PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, itemsLocksStatus);
			checkLokStatsAndShowPrices(i);
		}
	}

	/// <summary>
	/// Unlocks item 2 directly and shows the share popup one second later.
	/// </summary>
	public void buy2ndBike()
	{
		BuyAlert.SetActive(false);
		itemsLocksStatus[1] = 0;
		PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, itemsLocksStatus);
		Debug.Log("  aft Val" + itemsLocksStatus[1]);
		checkLokStatsAndShowPrices(2);
		Invoke("openSharepop", 1f);
	}

	private void openSharepop()
	{
		coinshare_pop.SetActive(true);
	}

	public void CloseSharepop()
	{
		coinshare_pop.SetActive(false);
	}

	public void ShareandgetCoins()
	{
	}

	public void BuyItemNo()
	{
		BuyAlert.SetActive(false);
	}

	private void getLocksStatus()
	{
		itemsLocksStatus = PlayerPrefManager.getIntArrayVal(getCurrentCategoryKey(), 1, 10);
	}

	/// <summary>
	/// Maps the category index to its PlayerPrefs key; an index outside 0 to 4 yields an empty
	/// string.
	/// </summary>
	private string getCurrentCategoryKey()
	{
		string result = string.Empty;
		if (currentCategoryIndex == 0)
		{
			result = PlayerPrefManager.bikesUnlocked;
		}
		else if (currentCategoryIndex == 1)
		{
			result = PlayerPrefManager.shirtsUnlocked;
		}
		else if (currentCategoryIndex == 2)
		{
			result = PlayerPrefManager.helmetsUnlocked;
		}
		else if (currentCategoryIndex == 3)
		{
			result = PlayerPrefManager.pantsUnlocked;
		}
		else if (currentCategoryIndex == 4)
		{
			result = PlayerPrefManager.totalPacksUnlocked;
		}
		return result;
	}

	/// <summary>
	/// numm is the 1-based item number; type 1 shows a bike name, any other value a pack name. The
	/// spec values are 0 to 4, so specsSkins needs at least five sprites.
	/// </summary>
	private void UpdateSpecs(int numm, int type)
	{
		specsArray[0].overrideSprite = specsSkins[spec1Values[numm]];
		specsArray[1].overrideSprite = specsSkins[spec2Values[numm]];
		specsArray[2].overrideSprite = specsSkins[spec3Values[numm]];
		if (type == 1)
		{
			_NameTxt.text = bikeNames[numm - 1];
		}
		else
		{
			_NameTxt.text = packNames[numm - 1];
		}
	}

	/// <summary>
	/// Fills slots 0 to 4 in category order; each priceDetailsList element must already exist,
	/// since only its price array is created here.
	/// </summary>
	private void AddPricesInfo()
	{
		priceDetailsList[0].price = new int[10];
		for (int i = 0; i < bikePrices.Length; i++)
		{
			priceDetailsList[0].price[i] = bikePrices[i];
		}
		priceDetailsList[1].price = new int[10];
		for (int j = 0; j < jerseyPrices.Length; j++)
		{
			priceDetailsList[1].price[j] = jerseyPrices[j];
		}
		priceDetailsList[2].price = new int[10];
		for (int k = 0; k < helmetPrices.Length; k++)
		{
			priceDetailsList[2].price[k] = helmetPrices[k];
		}
		priceDetailsList[3].price = new int[10];
		for (int l = 0; l < pantsPrices.Length; l++)
		{
			priceDetailsList[3].price[l] = pantsPrices[l];
		}
		priceDetailsList[4].price = new int[10];
		for (int m = 0; m < packPrices.Length; m++)
		{
			priceDetailsList[4].price[m] = packPrices[m];
		}
	}

	public void NextItem()
	{
		StartCoroutine(_NextItem());
	}

	public void PrevItem()
	{
		StartCoroutine(_PrevItem());
	}

	/// <summary>
	/// Waits 0.2 s before switching items, then toggles bikeEffect off and on to restart it, and
	/// holds isReady false for another 0.2 s. currentItem is only clamped in CheckPNBtnsStatus,
	/// after chooseItem has run.
	/// </summary>
	private IEnumerator _NextItem()
	{
		if (isReady)
		{
			currentItem++;
			currentBike = currentItem;
			isReady = false;
			if (SoundManager.obj)
			{
				SoundManager.obj.PlaySource1Clip(1);
			}
			yield return new WaitForSeconds(0.2f);
			chooseItem(currentItem);
			CheckPNBtnsStatus();
			bikeEffect.gameObject.SetActive(false);
			bikeEffect.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			isReady = true;
		}
	}

	private IEnumerator _PrevItem()
	{
		if (isReady)
		{
			currentItem--;
			currentBike = currentItem;
			isReady = false;
			if (SoundManager.obj)
			{
				SoundManager.obj.PlaySource1Clip(1);
			}
			yield return new WaitForSeconds(0.2f);
			chooseItem(currentItem);
			CheckPNBtnsStatus();
			bikeEffect.gameObject.SetActive(false);
			bikeEffect.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			isReady = true;
		}
	}

	/// <summary>
	/// Sets the shown item number without touching buttons or the preview.
	/// </summary>
	public void SetCurrentUnlockedBike(int _currentUnlockedBike)
	{
		currentItem = _currentUnlockedBike;
		currentBike = currentItem;
	}

	/// <summary>
	/// Clamps currentItem into 1..typeButtons.Length and hides the arrows at the ends. With 10 type
	/// buttons, Next is hidden from item 9 upward and Prev at item 1.
	/// </summary>
	public void CheckPNBtnsStatus()
	{
		currentItem = Mathf.Clamp(currentItem, 1, typeButtons.Length);
		currentBike = currentItem;
		nxtBtn.SetActive(true);
		PrevBtn.SetActive(true);
		if (currentItem >= typeButtons.Length - 1)
		{
			nxtBtn.SetActive(false);
		}
		if (currentItem <= 1)
		{
			PrevBtn.SetActive(false);
		}
	}

	/// <summary>
	/// Reloads the bike flags and returns the highest unlocked item number. Example: flags
	/// 0,0,1,0,1,... give index 3, so 4 is returned; with nothing unlocked it returns 1. Nine or
	/// more unlocked entries mark all bikes as done.
	/// </summary>
	public int ShowLastBike()
	{
		itemsLocksStatus = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10);
		int unlockedCount = 0;
		int result = 0;
		for (int i = 0; i < itemsLocksStatus.Length; i++)
		{
			if (itemsLocksStatus[i] == 0)
			{
				result = i;
				unlockedCount++;
			}
		}
		if (unlockedCount >= 9)
		{
			PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
			StoreButtonHandler.instance.CheckUnlock();
		}
		return result + 1;
	}

	/// <summary>
	/// Shows the unlock-all popup with the saved price string for product slot 1, then scales it up
	/// over 0.25 s after a 0.1 s delay with an overshoot ease.
	/// </summary>
	public void OpenIAPPopup()
	{
		unlockAllBikesIAPPopup.SetActive(true);
		Text_IAPCost.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[1].id, "Buy");
		iTween.ScaleTo(unlockAllBikesIAPPopup, iTween.Hash("scale", Vector3.one, "time", 0.25f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBack));
	}

	public void IAPPopupBuyClick()
	{
		if (Purchaser.Instance)
		{
			Purchaser.Instance.BuyProductID(1);
		}
	}

	/// <summary>
	/// The object is deactivated straight after the shrink tween starts, so the popup vanishes at
	/// once.
	/// </summary>
	public void CloseIAPPopup()
	{
		iTween.ScaleTo(unlockAllBikesIAPPopup, iTween.Hash("scale", Vector3.zero, "time", 0.15f, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
		unlockAllBikesIAPPopup.SetActive(false);
	}
}
