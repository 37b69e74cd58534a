/*
 * Tests the game's service buttons, achievements, share, analytics, saved preferences, swipe image
 * strip, follow cameras, control scaling, render queues and snap switch against recording fakes.
 * Most tests first call Scenes.Services, then drive a component and read what each fake service
 * recorded in its asked list, or what reached the opened URL, the analytics logs or the GUI draw
 * list. Host.Frame advances frames, so timed behaviour is checked by the frame count at which it
 * appears.
 */
using System;
using System.Linq;
using Fabric.Answers;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class ServiceTests : GameTest
{
	[Fact]
	public void ServiceButtonsReachTheirServices()
	{
		Scenes.Services();
		// The menu is added only so the rate button's hidden state can be checked after rating.
		Menu_BikeMaster menu = Scenes.Add<Menu_BikeMaster>("Menu");
		BtnAct_AdsRelated buttons = BtnAct_AdsRelated.myScript;
		buttons.Call_Authenticate();
		buttons.Call_PromoCode();
		// The product index passes through unchanged, giving "BuyProductID 3".
		buttons.Call_PuchaseCheck(3);
		buttons.Call_RewardVideo(RewardType.DoubleReward);
		buttons.Call_FbShare();
		Assert.Equal(new[] { "PlayGamesButtonClick" }, PlayGameServicesHandler.Instance.asked);
		Assert.Equal(new[] { "ShowPromoPopup", "ShowRewardedVideo DoubleReward" }, AdsManager.Instance.asked);
		Assert.Equal(new[] { "BuyProductID 3" }, Purchaser.Instance.asked);
		// The share button reaches the share library exactly once; its message format is checked
		// in the share test.
		Assert.Single(CaltaVoLibHandler.Instance.asked);
		buttons.Call_MoreGames();
		Assert.Equal(MyAdsManager.myScript.moreGamesUrl, Application.openedURL);
		buttons.Call_FBLike();
		Assert.StartsWith("https://www.facebook.com/", Application.openedURL);
		buttons.Call_RateGame();
		Assert.Equal(AdsManager.Instance.rateUrl, Application.openedURL);
		// Rating also stores the rated flag as 1, read back with a default of 0.
		Assert.Equal(1, PlayerPrefManager.getIntVal(PlayerPrefManager.rated, 0));
		Assert.False(menu.rateButton.activeSelf);
	}

	[Fact]
	public void ServiceButtonRules()
	{
		Scenes.Services();
		BtnAct_AdsRelated buttons = BtnAct_AdsRelated.myScript;
		// Six calls with indices -1 through 4 yield four requests: 0 to 3 map to Coins, Unlock,
		// WatchToResume and DoubleReward, and both out-of-range ends are dropped.
		for (int i = -1; i < 5; i++)
			buttons.Call_RewardVideo(i);
		Assert.Equal(new[] { "Coins", "Unlock", "WatchToResume", "DoubleReward" }.Select(t => "ShowRewardedVideo " + t), AdsManager.Instance.asked);
		buttons.Call_AchShow();
		buttons.Call_LbShow();
		// Before the platform is set to Android, achievement and leaderboard buttons record
		// nothing.
		Assert.Empty(PlayGameServicesHandler.Instance.asked);
		Application.platform = RuntimePlatform.Android;
		buttons.Call_AchShow();
		buttons.Call_LbShow();
		Assert.Equal(new[] { "ShowAcheivements", "ShowLeaderBoard" }, PlayGameServicesHandler.Instance.asked);

		// With ad setup turned off, every button below should do nothing. The count of 2 below
		// proves Authenticate and AchShow added no entries, and the URL check proves no page was
		// opened.
		AdsManager.Instance.IsTurnOffAdSetup = true;
		// Only the ads log is cleared, because the purchase and share fakes have not been used yet
		// in this test.
		AdsManager.Instance.asked.Clear();
		buttons.Call_Authenticate();
		buttons.Call_MoreGames();
		buttons.Call_FBLike();
		buttons.Call_FbShare();
		buttons.Call_AchShow();
		buttons.Call_PromoCode();
		buttons.Call_RateGame();
		buttons.Call_PuchaseCheck(0);
		buttons.Call_RewardVideo(0);
		Assert.Equal(2, PlayGameServicesHandler.Instance.asked.Count);
		Assert.Empty(AdsManager.Instance.asked.Concat(Purchaser.Instance.asked).Concat(CaltaVoLibHandler.Instance.asked));
		Assert.Null(Application.openedURL);
	}

	[Fact]
	public void EachAchievementUnlocksItsIndex()
	{
		Scenes.Services();
		AchievementUnlockHandler a = AchievementUnlockHandler.myScript;
		Action[] achievements = { a.BikeOn_First, a.EasyPeasy_Second, a.NeverGiveUp_Third, a.JustHalfwayThere_Forth, a.BikerSkull_Fifth, a.RichGhost_Sixth, a.Journeyman_Seventh, a.BillionaireGhost_Eigth, a.GhostBiker_Ninth, a.GhostUnBeaten_Tenth };
		foreach (Action unlock in achievements)
			unlock();
		// Each handler unlocks its own index, so calling them in order must produce indices 0 to 9
		// in the same order.
		Assert.Equal(Enumerable.Range(0, 10).Select(i => "UnlockAchievement " + i), PlayGameServicesHandler.Instance.asked);
	}

	[Fact]
	public void ShareSendsTheGameAndCallsBack()
	{
		Scenes.Services();
		FacebookHandler.Instance.Share();
		// A share with no arguments sends the product name and the configured share URL, joined by
		// a bar.
		Assert.Equal(new[] { Application.productName + "|" + AdsManager.Instance.shareFBUrl }, CaltaVoLibHandler.Instance.asked);
		// Nothing arrives after 110 frames, but the callback shows up by frame 125, so it is
		// delayed by more than 110 frames.
		Host.Frame(110);
		Assert.Empty(AdsManager.Instance.asked);
		Host.Frame(15);
		Assert.Equal(new[] { "ShareCallback" }, AdsManager.Instance.asked);

		FacebookHandler.Instance.Share("Title", "url", "words");
		FacebookHandler.Instance.Share("Title", "url");
		// A third argument is appended after a tab, and a two-argument share has no tab. Skip(1)
		// leaves out the default share above.
		Assert.Equal(new[] { "Title|url\twords", "Title|url" }, CaltaVoLibHandler.Instance.asked.Skip(1));
	}

	[Fact]
	public void AnalyticsLogsPagesAndKnownPurchases()
	{
		Scenes.Services();
		CrashlyticsHandler.TrackEvent(ReachedPage.Menu, 0);
		CrashlyticsHandler.TrackEvent(ReachedPage.InGame, 3);
		CrashlyticsHandler.TrackEvent(ReachedPage.LevelComplete, 3);
		CrashlyticsHandler.TrackEvent(ReachedPage.LevelFail, 3);
		Assert.Equal(new[] { "Menu", "Level_3InGame", "Level_3_Complete", "Level_3_Fail" }, Analytics.events);
		// Only the menu page carries the reached parameter in the answers log. Level pages embed
		// the level number, with no underscore before InGame.
		Assert.Equal(new[] { "Menu [reached, True]", "Level_3InGame", "Level_3_Complete", "Level_3_Fail" }, Answers.logged);

		CrashlyticsHandler.TrackPurchaseEvent("coins_pack");
		// A product missing from the purchaser's dictionary logs nothing, so the count stays at 4.
		Assert.Equal(4, Answers.logged.Count);
		Purchaser.Instance.productsDict["coins_pack"] = new Purchaser.Product { metadata = new Purchaser.ProductMetadata { localizedPrice = 0.99m, isoCurrencyCode = "EUR" } };
		CrashlyticsHandler.TrackPurchaseEvent("coins_pack");
		// Once metadata exists, the localized price and ISO currency are logged with the product
		// id.
		Assert.Equal("Purchase coins_pack 0.99 EUR", Answers.logged.Last());
		Assert.Equal("coins_pack", Analytics.events.Last());
	}

	[Fact]
	public void SavedDataRoundTripsWithDefaults()
	{
		// Defaults for missing keys: 1 for an int, an empty string for text, and an array of the
		// given length filled with the given value.
		Assert.Equal(1, PlayerPrefManager.getIntVal("missing"));
		Assert.Equal("", PlayerPrefManager.getStrVal("missing"));
		Assert.Equal(new[] { 7, 7, 7 }, PlayerPrefManager.getIntArrayVal("missing", 7, 3));
		Assert.False(PlayerPrefManager.hasKey("missing"));
		// Zero, spaces and negative array entries must survive the round trip unchanged.
		PlayerPrefManager.setIntVal("int", 0);
		PlayerPrefManager.setStrVal("text", "a b");
		PlayerPrefManager.setIntArrayVal("array", new[] { 0, -2, 30 });
		Assert.Equal(0, PlayerPrefManager.getIntVal("int"));
		Assert.Equal("a b", PlayerPrefManager.getStrVal("text"));
		Assert.Equal(new[] { 0, -2, 30 }, PlayerPrefManager.getIntArrayVal("array", 7, 3));
	}

	static ImageDisplayXYHorizontal Strip(bool displayAll)
	{
		Scenes.Add<SwipeControlXY>("Swipe");
		ImageDisplayXYHorizontal strip = Scenes.Add<ImageDisplayXYHorizontal>("Strip", d =>
		{
			d.displayAll = displayAll;
			// Two 8-pixel dot textures are used: dot[1] marks the current image, which lets
			// ActiveDot find it.
			d.dot = new[] { new Texture2D(8, 8), new Texture2D(8, 8) };
		});
		Host.Frame();
		return strip;
	}

	static int ActiveDot(ImageDisplayXYHorizontal strip)
	{
		// Returns the position of the current dot among all drawn 8-pixel textures, or -1 if none
		// is drawn.
		return GUI.drawn.Where(d => d.texture.width == 8).ToList().FindIndex(d => d.texture == strip.dot[1]);
	}

	[Fact]
	public void SwipeStripShowsTheCurrentImageAndSwipes()
	{
		ImageDisplayXYHorizontal strip = Strip(false);
		// The image rect is centred on the origin, and the draw matrix moves that origin to screen
		// point (640, 360).
		Assert.Equal(new Rect(-64, -32, 128, 64), strip.imgRect);
		Assert.Single(GUI.drawn, d => d.texture.width == 128);
		Assert.Equal(30, GUI.drawn.Count(d => d.texture.width == 8));
		Assert.Equal(0, ActiveDot(strip));
		Assert.Equal(new Vector3(640, 360), GUI.drawn[0].matrix.MultiplyPoint3x4(Vector3.zero));

		// Dragging 140 pixels left swipes to the next image.
		Host.Mouse(new Vector3(700, 360), down: true);
		Host.Mouse(new Vector3(560, 360));
		Host.Mouse(new Vector3(560, 360), up: true);
		// While the swipe is animating, both images are drawn partly transparent.
		Assert.Equal(2, GUI.drawn.Count(d => d.texture.width == 128 && d.color.a < 1));
		Host.Frame(60);
		Assert.Equal(1, strip.swipeCtrl.value.x);
		Assert.Equal(1, ActiveDot(strip));
	}

	[Fact]
	public void SwipeStripShowsAllImagesAndReportsClicks()
	{
		ImageDisplayXYHorizontal strip = Strip(true);
		Assert.Equal(30, GUI.drawn.Count(d => d.rect.width == 64 && d.rect.height == 32));
		// A press and release with no movement counts as a click on the first button.
		Host.Mouse(new Vector3(650, 350), down: true);
		Host.Mouse(new Vector3(650, 350), up: true);
		Assert.Equal("Clicked On Button0", strip.tex.text);

		strip.tex.text = "";
		// A 45-pixel drag is treated as a move, not a click, so the text stays empty.
		Host.Mouse(new Vector3(700, 350), down: true);
		Host.Mouse(new Vector3(655, 350));
		Host.Mouse(new Vector3(655, 350), up: true);
		Assert.Equal("", strip.tex.text);

		Host.Mouse(new Vector3(700, 350), down: true);
		Host.Mouse(new Vector3(572, 350));
		Host.Mouse(new Vector3(572, 350), up: true);
		Host.Frame(60);
		// After a 128-pixel drag and 60 settling frames, the second drawn rect sits at x 0, within
		// two decimal places.
		Assert.Equal(0, GUI.drawn[1].rect.x, 2);
	}

	[Fact]
	public void CamerasFollowTheirTarget()
	{
		Transform target = new GameObject("Target").transform;
		// With a 90° yaw the target faces +X, so "behind" means -X.
		target.rotation = Quaternion.Euler(0, 90, 0);
		SmoothFollow2 behind = Scenes.Add<SmoothFollow2>("Behind", f => f.target = target);
		SmoothFollow2 ahead = Scenes.Add<SmoothFollow2>("Ahead", f =>
		{
			f.target = target;
			f.followBehind = false;
			f.smoothRotation = false;
		});
		SmoothFollow_2 beside = Scenes.Add<SmoothFollow_2>("Beside", f => f.target = target);
		Host.Frame(300);
		// Three units behind and three up, looking down at the target along (1, -1, 0).
		Assert.Equal(new Vector3(-3, 3, 0), behind.transform.position);
		Assert.Equal(new Vector3(1, -1, 0).normalized, behind.transform.rotation * Vector3.forward);
		Assert.Equal(new Vector3(3, 3, 0), ahead.transform.position);
		Assert.Equal(new Vector3(-1, -1, 0).normalized, ahead.transform.rotation * Vector3.forward);
		// This follower keeps a fixed +Z offset and identity rotation, whatever the target's yaw.
		Assert.Equal(new Vector3(0, 3, 3), beside.transform.position);
		Assert.Equal(Quaternion.identity, beside.transform.rotation);
		target.rotation = Quaternion.identity;
		Host.Frame(300);
		// After the target turns back, the behind camera ends behind it on -Z, so its up vector
		// tilts toward +Z.
		Assert.Equal(new Vector3(0, 1, 1).normalized, behind.transform.rotation * Vector3.up);
	}

	[Fact]
	public void ControlsScaleWithTheScreenWidth()
	{
		Screen.width = 640;
		Transform controls = new GameObject("Controls").transform;
		GUITexture jump = Scenes.Add<GUITexture>("Jump", g => g.pixelInset = new Rect(10, 10, 128, 64), parent: controls);
		GUITexture brake = Scenes.Add<GUITexture>("Brake", g => g.pixelInset = new Rect(0, 0, 200, 100), parent: controls);
		Scenes.Add<Scalecontrols>("Scaler");
		Host.Frame();
		// At a screen width of 640, each inset is halved and its offset reset to zero: 128×64
		// becomes 64×32 and 200×100 becomes 100×50.
		Assert.Equal(new Rect(0, 0, 64, 32), jump.pixelInset);
		Assert.Equal(new Rect(0, 0, 100, 50), brake.pixelInset);
	}

	[Fact]
	public void RenderQueuesAreSetOnlyWhenQueuesAreGiven()
	{
		Material[] materials = { new Material(), new Material(), new Material() };
		Scenes.Add<SetRenderQueue>("Sprite", s =>
		{
			s.gameObject.AddComponent<Renderer>().sharedMaterials = materials;
			s.queue = 3000;
			s.queues = new[] { 3100, 3200 };
		});
		Material[] untouched = { new Material() };
		Scenes.Add<SetRenderQueue>("Unset", s =>
		{
			s.gameObject.AddComponent<Renderer>().sharedMaterials = untouched;
			s.queues = null;
		});
		Host.Frame();
		// Only as many materials as there are queue entries change: the third keeps 2000, and the
		// single queue value of 3000 is not applied.
		Assert.Equal(new[] { 3100, 3200, 2000 }, materials.Select(m => m.renderQueue));
		Assert.Equal(2000, untouched[0].renderQueue);
	}

	[Fact]
	public void SnapButtonFollowsTheEditorMode()
	{
		MainView view = Scenes.Add<MainView>("MainView");
		SnapSwitch snap = Scenes.Add<SnapSwitch>("Snap");
		snap.snapBtn.SetActive(false);
		view.SwitchMode(true);
		Assert.True(snap.snapBtn.activeSelf);
		view.SwitchMode(false);
		Assert.False(snap.snapBtn.activeSelf);
		// Once the snap object is inactive, mode switches no longer change its button.
		snap.gameObject.SetActive(false);
		view.SwitchMode(true);
		Assert.False(snap.snapBtn.activeSelf);
	}
}
