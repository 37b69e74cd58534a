/*
 * Checks the menu scene: level selection, level tiles, the dragged slider, the store and the
 * garage. They are driven by Host frames and mouse events and checked through UI state,
 * PlayerPrefs and the request logs of the ad, purchase and games-services objects. Menu builds the
 * scene and runs 40 frames. Garage opens the upgrade page from it and picks a category. Bikes
 * reads the ten bike flags, where the asserts treat 0 as unlocked and 1 as locked. Garage item
 * numbers start at 1, so item n is Bikes()[n - 1].
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Forty frames let the menu's start-up animations run before a test reads positions.
	/// </summary>
	static LevelSelection_BikeMaster Menu()
	{
		LevelSelection_BikeMaster selection = Scenes.Menu();
		Host.Frame(40);
		return selection;
	}

	static UpgradeController_BM Garage(string category = "Bike")
	{
		// The garage is reached through the level selection's OpenUpgrade, and one frame runs
		// before the category is chosen through the static UpgradeController_BM.mee.
		Menu().OpenUpgrade();
		Host.Frame();
		UpgradeController_BM.mee.SelectCategory(category);
		return UpgradeController_BM.mee;
	}

	static int[] Bikes()
	{
		return PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10);
	}

	[Fact]
	public void LevelSelectionOpensAndOffersEveryThirdTime()
	{
		LevelSelection_BikeMaster selection = Menu();
		selection.Open();
		selection.Open();
		// Two opens show the selection objects and no offer. The third open shows the offer popup.
		Assert.All(selection.objs, o => Assert.True(o.activeSelf));
		Assert.False(selection.IAPPopup.activeSelf);
		selection.Open();
		Assert.True(selection.IAPPopup.activeSelf);
		// With no price saved under "product_0", the cost text falls back to "Buy". The next test
		// saves "$4.99" and sees that instead.
		Assert.Equal("Buy", selection.Text_IAPPopupCost.text);
		selection.IAPPopupBuyClick();
		Assert.Equal(new[] { "BuyProductID 0" }, Purchaser.Instance.asked);
		selection.CloseIAPPopup();
		Assert.False(selection.IAPPopup.activeSelf);
		// Closing the offer without a purchase leaves the unlocked count at 1.
		Assert.Equal(1, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked));

		// With the bike moved to z 9, the camera ends the frame facing along +z.
		selection.MyBike.transform.position = new Vector3(0, 0, 9);
		Host.Frame();
		Assert.Equal(Vector3.forward, selection.myCamera.transform.rotation * Vector3.forward);

		selection.showrating();
		Assert.Equal("Rate to support", selection.rateScriptRef.messageText.text);
		selection.OpenMenu();
		Assert.False(selection.objs[0].activeSelf);
		Assert.True(selection.menuScriptRef.pages[0].activeSelf);
		// OpenMenu hides the selection, shows the first menu page and records "menu" as the
		// current place.
		Assert.Equal("menu", Menu_BikeMaster.iAmIn);
	}

	[Fact]
	public void LevelSelectionRules()
	{
		PlayerPrefs.SetString("product_0", "$4.99");
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, 15);
		LevelSelection_BikeMaster selection = Menu();
		// With the open count at 2 and world two at 15, this open shows no offer. The offer can
		// still be opened by hand and shows the saved price.
		StaticVariables.levelSelectionOpenedCount = 2;
		selection.Open();
		Assert.False(selection.IAPPopup.activeSelf);
		selection.OpenIAPPopup();
		Assert.Equal("$4.99", selection.Text_IAPPopupCost.text);

		SelectWorld_BM.selectedWorld = 2;
		selection.Open();
		// Selecting world 2 hides the second type-one object.
		Assert.False(selection.objectsType1[1].activeSelf);

		LevelSelection_BikeMaster.SelectedLevel = 2;
		// Level 2 is not open yet (world one is at 1), so OpenUpgrade brings up no upgrade page.
		// After unlockalllevels sets the count to 15 and unlocks every tile, the same call opens
		// it and hides the selection.
		selection.OpenUpgrade();
		Assert.False(UpgradePage_BikeMaster.instance);
		selection.unlockalllevels();
		Assert.Equal(15, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked));
		Assert.All(selection.levelButtonsCreatorRef.lvlButtons, t => Assert.Equal(0, t.isLock));
		selection.OpenUpgrade();
		Assert.True(UpgradePage_BikeMaster.instance.gameObject.activeSelf);
		Assert.False(selection.objs[0].activeSelf);
	}

	[Fact]
	public void LevelTilesShowLocksStarsAndTheFocusedLevel()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 3);
		// Key counts are saved per level number, so entries 1, 2 and 3 give tiles 0, 1 and 2
		// three, two and one stars. Tile 3 has none.
		PlayerPrefs.SetInt(StoreManager.KeysAccheivedInLevel[1], 3);
		PlayerPrefs.SetInt(StoreManager.KeysAccheivedInLevel[2], 2);
		PlayerPrefs.SetInt(StoreManager.KeysAccheivedInLevel[3], 1);
		LevelSObject[] tiles = Menu().levelButtonsCreatorRef.lvlButtons;
		Assert.Equal(Enumerable.Range(1, 15).Select(n => n.ToString()), tiles.Select(t => t.lvlNumber.text));
		// With three levels open, tiles 0 to 2 read isLock 0 and later tiles read 1. Locked tiles
		// show lockSprite at alpha 0.3, open ones show unlockSprite at full alpha.
		Assert.Equal(new[] { 0, 0, 0, 1, 1 }, tiles.Take(5).Select(t => t.isLock));
		Assert.Equal(new[] { tiles[0].unlockSprite, tiles[3].lockSprite }, new[] { tiles[0].skin.sprite, tiles[3].skin.sprite });
		Assert.Equal(new[] { 3, 2, 1, 0 }, tiles.Take(4).Select(t => new[] { t.star1, t.star2, t.star3 }.Count(s => s.activeSelf)));
		// After 90 frames level 1 is selected and its tile is scaled above 1.4, while the next
		// tile stays at 1.
		Host.Frame(90);
		Assert.Equal(1, LevelSelection_BikeMaster.SelectedLevel);
		Assert.True(tiles[0].transform.localScale.x > 1.4f);
		Assert.Equal(1, tiles[1].transform.localScale.x);
		Assert.Equal(0.3f, tiles[3].skin.color.a);
		Assert.Equal(1, tiles[2].skin.color.a);
	}

	[Fact]
	public void SliderFollowsTheDragKeepsMomentumAndEasesBack()
	{
		SliderControllerNew slider = Menu().levelButtonsCreatorRef.sliderControlerRef;
		// The screen is 1280 by 720. Dragging 100 pixels left, from x 600 to 500, moves the slider
		// to x -1.06.
		Host.Mouse(new Vector3(600, 300), down: true);
		Host.Mouse(new Vector3(500, 300));
		Assert.Equal(-1.06f, slider.transform.position.x, 3);
		// Release plays a sound, and the slider keeps moving left for a frame after it.
		Host.Mouse(new Vector3(500, 300), up: true);
		Assert.True(SoundManager.obj.source1.isPlaying);
		float released = slider.transform.position.x;
		Host.Frame();
		Assert.True(slider.transform.position.x < released);

		Host.Mouse(new Vector3(500, 300), down: true);
		// A 500-pixel drag right carries it past x 1. Within 240 frames it eases back to 0 (to one
		// decimal).
		Host.Mouse(new Vector3(1000, 300));
		Host.Mouse(new Vector3(1000, 300), up: true);
		Assert.True(slider.transform.position.x > 1);
		Host.Frame(240);
		Assert.Equal(0, slider.transform.position.x, 1);

		// Deactivating the slider puts it back at its local origin.
		slider.gameObject.SetActive(false);
		Assert.Equal(Vector3.zero, slider.transform.localPosition);
	}

	[Fact]
	public void StoreShowsPricesPagesAndOwnedPacks()
	{
		// Only "product_1" has a saved price, so the second item shows "$2.99" and the others show
		// "Buy".
		PlayerPrefs.SetString("product_1", "$2.99");
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 15);
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, 15);
		Menu();
		StorePage_BM store = UnityEngine.Object.FindObjectOfType(typeof(StorePage_BM), true) as StorePage_BM;
		store.Open();
		Assert.Equal(new[] { "Buy", "$2.99", "Buy" }, store.itemsTxt.Select(t => t.text));
		// On the first page buttons 2 and 3 show and 1 and 4 are hidden. Previous is hidden and
		// next shows.
		Assert.Equal(new[] { false, true, true, false }, new[] { store.storeBtn_1, store.storeBtn_2, store.storeBtn_3, store.storeBtn_4 }.Select(b => b.activeSelf));
		Assert.Equal(new[] { false, true }, store.prvNxtBtns.Select(b => b.gameObject.activeSelf));

		// Page 1's pose is moved to x -8, and 40 frames later the slider has arrived there.
		store.pagePoses[1].localPosition = new Vector3(-8, 0, 0);
		store.gotoPage(1);
		Host.Frame(40);
		Assert.Equal(new Vector3(-8, 0, 0), store.Slider.transform.localPosition);
		// On page two, button 3 is hidden and 4 to 6 show. Previous shows and next is hidden.
		Assert.Equal(new[] { false, true, true, true }, new[] { store.storeBtn_3, store.storeBtn_4, store.storeBtn_5, store.storeBtn_6 }.Select(b => b.activeSelf));
		Assert.Equal(new[] { true, false }, store.prvNxtBtns.Select(b => b.gameObject.activeSelf));

		// Item -1 goes to a rewarded coins video, not a purchase, so the purchase log holds only
		// item 2's product request.
		store.BuyItem(-1);
		store.BuyItem(2);
		Assert.Equal("ShowRewardedVideo Coins", AdsManager.Instance.asked.Last());
		Assert.Equal(new[] { "BuyProductID 2" }, Purchaser.Instance.asked);
		Assert.Equal("false", PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone, "false"));
		// With both worlds at 15, CheckForUnlockBikes hides button 2 and unlocks the first nine
		// bikes, leaving the tenth locked.
		store.CheckForUnlockBikes();
		Assert.False(store.storeBtn_2.activeSelf);
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 1 }, Bikes());

		Menu_BikeMaster.instance.Open(1);
		// Closing goes back to menu page 0 at once. The store still counts as active with scale
		// zero at frame 10, and it is inactive by frame 15.
		store.Close();
		Assert.True(Menu_BikeMaster.instance.pages[0].activeSelf);
		Host.Frame(10);
		Assert.True(store.gameObject.activeSelf);
		Assert.Equal(Vector3.zero, store.transform.localScale);
		Host.Frame(5);
		Assert.False(store.gameObject.activeSelf);
	}

	[Fact]
	public void GarageBrowsesItemsWithTheirPrices()
	{
		UpgradeController_BM garage = Garage();
		Assert.True(garage.bikeDetails.activeSelf);
		// The bike category moves the menu camera to the first camera point.
		Assert.Equal(UpgradePage_BikeMaster.instance.camPoints[0].position, UpgradePage_BikeMaster.instance.menuCamera.position);
		garage.chooseItem(1);
		Assert.Equal(new[] { "Stingray VZR", "Continue" }, new[] { garage._NameTxt.text, garage.itemPriceTxt2.text });
		// Item 1 is owned, so it shows "Continue", and the previous button is hidden on the first
		// item.
		Assert.False(garage.PrevBtn.activeSelf);
		garage.NextItem();
		Host.Frame(30);
		// After one step the second bike shows "Buy", its three videos to go and its timer button.
		// Its second spec uses spec skin 2.
		Assert.Equal(new[] { "Hopper 500 XT", "Buy", "3" }, new[] { garage._NameTxt.text, garage.itemPriceTxt2.text, garage.mtext_videoCount.text });
		Assert.True(garage.TimerBtn_Bike2.activeSelf);
		Assert.True(garage.PrevBtn.activeSelf);
		Assert.Equal(garage.specsSkins[2], garage.specsArray[1].overrideSprite);
		garage.NextItem();
		Host.Frame(15);
		// The third bike costs 10000 coins and shows the coin image.
		Assert.Equal(new[] { "LT Bumbleray", "10000" }, new[] { garage._NameTxt.text, garage.itemPriceTxt2.text });
		Assert.True(garage.coinImg.activeSelf);
		garage.chooseItem(5);
		Assert.True(garage.TimerBtn_Bike5.activeSelf);
		// With bike index 9, the last of ten, as current, the next button is hidden.
		garage.SetCurrentUnlockedBike(9);
		garage.CheckPNBtnsStatus();
		Assert.False(garage.nxtBtn.activeSelf);

		garage.SelectCategory("Helmet");
		Assert.False(garage.bikeDetails.activeSelf);
		garage.chooseItem(4);
		Assert.Equal("250", garage.itemPriceTxt2.text);
		// Each clothing item shows only its own model: helmet 4 is helmets[3], jersey 3 is
		// jackets[2], and pants 2 is pants[1]. Helmet 4 costs 250.
		Assert.Equal(new[] { false, false, false, true }, garage.bikeUpgradeRef.helmets.Take(4).Select(h => h.activeSelf));
		garage.SelectCategory("Jersey");
		garage.chooseItem(3);
		garage.SelectCategory("Pants");
		garage.chooseItem(2);
		Assert.Equal(new[] { false, false, true }, garage.bikeUpgradeRef.jackets.Take(3).Select(j => j.activeSelf));
		Assert.Equal(new[] { false, true, false }, garage.bikeUpgradeRef.pants.Take(3).Select(p => p.activeSelf));
	}

	[Fact]
	public void GarageSellsForCoinsOrSendsToTheStore()
	{
		StoreManager.AddCoins(30000, false);
		UpgradeController_BM garage = Garage();
		garage.chooseItem(4);
		// Starting from 30000 coins, buying bike 4 leaves 10000, so that bike cost 20000. It is
		// then owned, a toast is asked for, and achievement 4 is asked for.
		garage.isItemLocked();
		Assert.Equal(10000, StoreManager.GetCoins());
		Assert.Equal(0, Bikes()[3]);
		Assert.Equal("Continue", garage.itemPriceTxt2.text);
		Assert.Contains("ShowToastMsg Bike Bought Successfully", MyAdsManager.myScript.asked);
		Assert.Contains("UnlockAchievement 4", PlayGameServicesHandler.Instance.asked);

		garage.chooseItem(6);
		// With 10000 coins bike 6 stays locked, no coins are taken, and the store page opens.
		Assert.True(garage.isItemLocked());
		Assert.Equal(10000, StoreManager.GetCoins());
		Assert.True(garage.storePageRef.gameObject.activeSelf);
		garage.chooseItem(2);
		garage.isItemLocked();
		// Bike 2 leads to a request for product 11 and stays locked, since only the request is
		// made.
		Assert.Equal("BuyProductID 11", Purchaser.Instance.asked.Last());
		Assert.Equal(1, Bikes()[1]);
	}

	[Fact]
	public void GarageUnlocksBikeTwoByVideosAndBikeThreeByASharing()
	{
		UpgradeController_BM garage = Garage();
		garage.chooseItem(2);
		BtnAct_AdsRelated.myScript.Call_RewardVideo(1);
		// Each rewarded video lowers the count by one, from 3 to 2 to 0. At 0 bike 2 is owned and
		// achievement 0 is asked for.
		Assert.Equal("2", garage.mtext_videoCount.text);
		BtnAct_AdsRelated.myScript.Call_RewardVideo(1);
		BtnAct_AdsRelated.myScript.Call_RewardVideo(1);
		Assert.Equal(0, Bikes()[1]);
		Assert.Equal("Continue", garage.itemPriceTxt2.text);
		Assert.Contains("UnlockAchievement 0", PlayGameServicesHandler.Instance.asked);

		garage.chooseItem(3);
		FacebookHandler.Instance.Share();
		// After a share, bike 3 is still locked at frame 100 and owned by frame 130.
		Host.Frame(100);
		Assert.Equal(1, Bikes()[2]);
		Host.Frame(30);
		Assert.Equal(0, Bikes()[2]);
		Assert.Equal("Continue", garage.itemPriceTxt2.text);
	}

	[Fact]
	public void GarageTimersCountDownThenUnlock()
	{
		UpgradeController_BM garage = Garage();
		Host.Frame();
		// Fresh timers count down from 24 hours for bike 2 and 48 hours for bike 5, and bike 2
		// stays locked meanwhile.
		Assert.StartsWith("23:59:", garage.text_Timer_Bike2.text);
		Assert.StartsWith("47:59:", garage.text_Timer_Bike5.text);
		Assert.Equal(1, Bikes()[1]);

		Host.Reset();
		// Both timers were started 25 hours ago. Bike 2's 24 hours are over, so it unlocks. Bike 5
		// has 48 - 25 = 23 hours left, shown as "22:59:".
		PlayerPrefManager.setStrVal(PlayerPrefManager.Timer_Bike2, DateTime.Now.AddHours(-25).ToString());
		PlayerPrefManager.setStrVal(PlayerPrefManager.Timer_Bike5, DateTime.Now.AddHours(-25).ToString());
		garage = Garage();
		Host.Frame();
		Assert.Equal(new[] { 0, 1 }, new[] { Bikes()[1], Bikes()[4] });
		Assert.StartsWith("22:59:", garage.text_Timer_Bike5.text);

		Host.Reset();
		// Host.Reset keeps the static flag from the run above, so it is cleared by hand.
		StaticVariables.Unlocked_Bike2 = false;
		PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, new[] { 1, 1, 1, 0, 1, 1, 1, 1, 1, 1 });
		PlayerPrefManager.setStrVal(PlayerPrefManager.Timer_Bike2, DateTime.Now.AddHours(-25).ToString());
		PlayerPrefManager.setStrVal(PlayerPrefManager.Timer_Bike5, DateTime.Now.AddHours(-49).ToString());
		garage = Garage();
		Host.Frame();
		// At 25 and 49 hours both timers are over, so entries 1 and 4 turn to 0. Entry 3 stays
		// open and the rest stay locked.
		Assert.Equal(new[] { 1, 0, 1, 0, 0, 1, 1, 1, 1, 1 }, Bikes());
		garage.chooseItem(4);
		Assert.Equal("Continue", garage.itemPriceTxt2.text);
	}

	[Fact]
	public void GarageUnlocksAllBikes()
	{
		UpgradeController_BM garage = Garage();
		// buy2ndBike unlocks bike 2 at once, and the share popup is up by frame 70.
		garage.buy2ndBike();
		Assert.Equal(0, Bikes()[1]);
		Host.Frame(70);
		Assert.True(garage.coinshare_pop.activeSelf);
		garage.CloseSharepop();

		PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, new[] { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1 });
		// With eight leading unlocked entries ShowLastBike gives 8. After unlockAll_bikeyes opens
		// the ninth, it gives 9, while the tenth stays locked.
		Assert.Equal(8, garage.ShowLastBike());
		// The all-bikes flag is empty before the unlock and "true" after it, and the store's first
		// all-bikes offer is hidden.
		Assert.Equal("", PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone));
		garage.unlockAll_bikeyes();
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 1 }, Bikes());
		Assert.Equal(9, garage.ShowLastBike());
		Assert.Equal("true", PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone));
		Assert.False(StoreButtonHandler.instance.allBikesOffers[0].activeSelf);

		garage.OpenIAPPopup();
		// No price is saved for this offer, so its cost reads "Buy". Buying asks for product 1.
		Assert.Equal("Buy", garage.Text_IAPCost.text);
		garage.IAPPopupBuyClick();
		Assert.Equal("BuyProductID 1", Purchaser.Instance.asked.Last());
		garage.CloseIAPPopup();
		Assert.False(garage.unlockAllBikesIAPPopup.activeSelf);
	}
}
