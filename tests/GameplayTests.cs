/*
 * Checks the race and level-editor scenes from the outside, through popups, texts, scores,
 * PlayerPrefs, static flags and the request logs of the ad and games-services objects. Level
 * builds the race scene for a chosen level, and Editor builds the editor scene piece by piece.
 * Both run one Host frame before returning. Some tests call Host.Reset partway through to begin a
 * second run. Host.Reset alone does not bring the game's statics back, so those tests set the
 * statics they depend on by hand.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest
{
	/// <summary>
	/// Writes the world-one unlocked count and the selected level before the scene exists, so the
	/// new scene starts from them. One frame runs before the test looks at anything.
	/// </summary>
	static GameController Level(int level, int worldOneOpen = 1)
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, worldOneOpen);
		LevelSelection_BikeMaster.SelectedLevel = level;
		GameController game = Scenes.Game();
		Host.Frame();
		return game;
	}

	/// <summary>
	/// The editor gets three blank end effects and three summary texts, which later asserts reach
	/// as Effect0 to Effect2 and summaryTxts[0] to [2]. The finish trigger is flagged isEditor.
	/// </summary>
	static LevelEditorController Editor()
	{
		Scenes.Services();
		Scenes.Add<GameEffectsControler>("Effects", e => e.EndParticleEffects = Scenes.Blank(3, "Effect"));
		Scenes.Add<BikeUpgrade>("Bike");
		Scenes.Add<LevelFinishTrigger>("Finish", f => f.isEditor = true);
		LevelEditorController editor = Scenes.Add<LevelEditorController>("Editor", e => e.summaryTxts = Scenes.Many<Text>(3));
		Host.Frame();
		return editor;
	}

	[Fact]
	public void LevelStartShowsTheSelectedLevelAndAsksForItsAd()
	{
		// Both values are seeded nonzero, so the asserts below can only pass if starting the level
		// sets them back to "0" and 0.
		GameController.WonedReward = "2000";
		Menu_BikeMaster.keyCollectedNumber = 3;
		GameController game = Level(2);
		Assert.Same(game, GameController.Instance);
		Assert.True(GameObject.Find("Level2(Clone)").activeInHierarchy);
		Assert.False(game.unlockall.activeSelf);
		Assert.Equal("0", GameController.WonedReward);
		Assert.Equal(0, Menu_BikeMaster.keyCollectedNumber);
		// The ad request carries the level number, here 2.
		Assert.Contains("IngameAd 2", MyAdsManager.myScript.asked);
	}

	[Fact]
	public void LevelFailOpensTheFailPopupAndCostsScore()
	{
		GameController game = Level(1);
		GameController.NotifyLevelFail();
		Assert.True(game.levelFailRef.gameObject.activeSelf);
		Assert.False(game.watchVideoRef.gameObject.activeSelf);
		// A level starts at 1000 points, as the finish test shows, and one fail takes it to 900.
		Assert.Equal(900, GameController.levelscores[0]);
		Assert.Equal(1, GameController.totalFails);
		Assert.Same(SoundManager.obj.source1Clips[1], SoundManager.obj.source1.clip);
	}

	[Fact]
	public void LevelFailRules()
	{
		GameController game = Level(1);
		for (int i = 0; i < 6; i++)
			GameController.NotifyLevelFail();
		// Six fails leave 500, not 400, so the test expects the score to stop going down at 500.
		Assert.Equal(500, GameController.levelscores[0]);

		// At 14, one more fail brings the count back to 0 instead of 15.
		GameController.totalFails = 14;
		GameController.NotifyLevelFail();
		Assert.Equal(0, GameController.totalFails);

		game.levelFailRef.Close();
		// Once a savepoint is set, the next fail opens the watch-video popup instead of the fail
		// popup.
		GameController.savepoint = new Vector3(5, 2, 0);
		GameController.NotifyLevelFail();
		Assert.True(game.watchVideoRef.gameObject.activeSelf);
		Assert.False(game.levelFailRef.gameObject.activeSelf);

		game.LevelFailed();
		Assert.True(GameController.isLevelCompleted);
		Assert.True(SoundManager.obj.source3.isPlaying);
		GameController.NotifyLevelFail();
		// Two fails have been sent since the count went back to 0, one with a savepoint and one
		// after LevelFailed, yet the count ends at 1, not 2.
		Assert.Equal(1, GameController.totalFails);
	}

	[Fact]
	public void FinishingALevelPaysUnlocksAndCelebrates()
	{
		GameController game = Level(1);
		Finish();
		// Finishing level 1 with nothing earned before gives 1000 as both the level score and the
		// total. The same 1000 goes into coins and into the saved total.
		Assert.Equal("Level Score :   1000", game.summaryTxts[0].text);
		Assert.Equal("Total Score :   1000", game.summaryTxts[2].text);
		Assert.Equal(1000, StoreManager.GetCoins());
		Assert.Equal(1000, PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore));
		// The world-one unlocked count goes from 1 to 2.
		Assert.Equal(2, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked));
		// The completion popup is still hidden after 120 frames and shows within 15 more.
		Host.Frame(120);
		Assert.False(game.lvlCompleteScriptRef.gameObject.activeSelf);
		Host.Frame(15);
		Assert.True(game.lvlCompleteScriptRef.gameObject.activeSelf);
		Assert.Equal("2000", game.lvlCompleteScriptRef.rewardText.text);
		var effects = Enumerable.Range(0, 3).Select(i => GameObject.Find("Effect" + i + "(Clone)").transform.position).ToArray();
		// The three end effects sit 1.5 apart on x, from 97 to 100, all at y 4.
		Assert.Equal(new[] { new Vector3(97, 4), new Vector3(98.5f, 4), new Vector3(100, 4) }, effects);

		game.GoHome();
		Assert.Equal("MENU_BIKEMASTER", StaticVariables._SceneToLoad);
		// A scene change is a request: the target name goes to StaticVariables and LoadingScene is
		// what actually loads.
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void FinishingRules()
	{
		// With three levels already open, finishing level 1 twice pays only once. The unlocked
		// count stays at 3, and WonedReward ends at "0".
		Level(1, worldOneOpen: 3);
		Finish();
		Finish();
		Assert.Equal(1000, StoreManager.GetCoins());
		Assert.Equal(3, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked));
		Assert.Equal("0", GameController.WonedReward);

		Host.Reset();
		DailyChallangePage_BM.isDailyChalLevelPlaying = true;
		// Host.Reset leaves the game's statics alone, so the completed flag from the finish above
		// is cleared by hand.
		GameController.isLevelCompleted = false;
		Level(1);
		Finish();
		// A daily-challenge finish unlocks nothing (the count stays 1) and leaves its 1000 in
		// WonedReward.
		Assert.Equal(1, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked));
		Assert.Equal("1000", GameController.WonedReward);

		Host.Reset();
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
		Level(15, worldOneOpen: 15);
		// Only a body named BikeCollisionBody without the Opponent tag completes the level. A
		// wheel and a tagged opponent do not. Finishing level 15 with 15 open keeps the count at
		// 15.
		Finish("Wheel");
		Collider2D opponent = Scenes.Add<Collider2D>("BikeCollisionBody");
		opponent.tag = "Opponent";
		GameObject.Find("Finish").SendMessage("OnTriggerEnter2D", opponent);
		Assert.False(GameController.isLevelCompleted);
		Finish();
		Assert.Equal(15, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked));
	}

	[Theory]
	[InlineData(3, 1)]
	[InlineData(5, 3)]
	[InlineData(7, 6)]
	[InlineData(10, 9)]
	public void FinishingUnlocksTheLevelsAchievement(int level, int achievement)
	{
		// Opening exactly up to the finished level means each case asks for just one achievement:
		// level 3 gives 1, 5 gives 3, 7 gives 6, and 10 gives 9.
		Level(level, level);
		Finish();
		Assert.Equal(new[] { "UnlockAchievement " + achievement }, PlayGameServicesHandler.Instance.asked);
	}

	[Fact]
	public void EditorLevelShowsItsSummaryAndSavesTheTotal()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, 50);
		LevelEditorController editor = Editor();
		Finish();
		// The score is read from the part of the text after the colon, for example "Level Score :
		// 250" gives 250. With 50 saved before, the total then reads and saves 300.
		int score = int.Parse(editor.summaryTxts[0].text.Split(':')[1]);
		Assert.InRange(score, 100, 499);
		Assert.Equal("FLips :    0", editor.summaryTxts[1].text);
		Assert.Equal("Total Score :   " + (50 + score), editor.summaryTxts[2].text);
		Assert.Equal(50 + score, PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore));
		// The editor's popup appears between frames 85 and 95, sooner than the race scene's 120 to
		// 135.
		Host.Frame(85);
		Assert.False(editor.lvlCompleteScriptRef.gameObject.activeSelf);
		Host.Frame(10);
		Assert.True(editor.lvlCompleteScriptRef.gameObject.activeSelf);
		Assert.All(new[] { 0, 1, 2 }, i => Assert.NotNull(GameObject.Find("Effect" + i + "(Clone)")));
		// Pausing the app after the finish does not open the pause popup.
		Host.ApplicationPause(true);
		Assert.False(editor.pauseScriptRef.gameObject.activeSelf);
	}

	[Fact]
	public void EditorRules()
	{
		LevelEditorController editor = Editor();
		Tutorialhelp help = Scenes.Add<Tutorialhelp>("Help", t => t.helpSteps = Scenes.Blank(3, "Step"));
		// In help mode a finish moves the tutorial on instead: Helpcount goes to 1, only step
		// index 1 shows, and the level is not marked completed.
		Tutorialhelp.HelpMode = true;
		Finish();
		Assert.Equal(1, Tutorialhelp.Helpcount);
		Assert.Equal(new[] { false, true, false }, help.helpSteps.Select(s => s.activeSelf));
		Assert.False(LevelEditorController.isLevelCompleted);

		// Without a finish, an app pause opens the pause popup and sets timeScale to 0.
		Host.ApplicationPause(true);
		Assert.True(editor.pauseScriptRef.gameObject.activeSelf);
		Assert.Equal(0, Time.timeScale);

		editor.ShowPublish("LVL-42");
		Assert.True(editor.publishScriptRef.gameObject.activeSelf);
		Assert.Equal("LVL-42", editor.publishScriptRef.codeText.text);

		editor.Continue_UserLevel();
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
		// After the scene request, the old objects are unloaded and a menu is built by hand. Its
		// third page, index 2, is the only one shown.
		Host.Unload();
		Menu_BikeMaster menu = Scenes.Add<Menu_BikeMaster>("Menu", m => m.pages = Scenes.Blank(3, "Page"));
		Host.Frame();
		Assert.Equal(new[] { false, false, true }, menu.pages.Select(p => p.activeSelf));
	}

	[Fact]
	public void FailPopupSlidesInAndLeaves()
	{
		LevelFail_BikeMaster popup = Scenes.Add<LevelFail_BikeMaster>("Fail", f =>
		{
			f.objectsType1 = Scenes.Blank(1);
			f.objectsType2 = Scenes.Blank(1);
		}, false);
		Time.timeScale = 0;
		// Opening sets timeScale back from 0 to 1.
		popup.Open();
		Assert.Equal(1, Time.timeScale);
		// Type-one objects start at x -100 and slide to the origin, and type-two objects grow from
		// scale zero to one, both within 100 frames.
		Assert.Equal(-100, popup.objectsType1[0].transform.position.x);
		Assert.Equal(Vector3.zero, popup.objectsType2[0].transform.localScale);
		Assert.Contains(popup.textToShow.text, new[] { "Try  again now!", "You Failed!", "Track Crash!", "Bike Busted!" });
		Host.Frame(100);
		Assert.Equal(Vector3.zero, popup.objectsType1[0].transform.position);
		Assert.Equal(Vector3.one, popup.objectsType2[0].transform.localScale);

		popup.ResumeFromSave();
		Assert.Equal("Game_Main", StaticVariables._SceneToLoad);
		GameController.totalFails = 4;
		popup.GoHome();
		// Going home clears the fail count from 4 to 0.
		Assert.Equal(0, GameController.totalFails);
		Assert.Equal("MENU_BIKEMASTER", StaticVariables._SceneToLoad);
		popup.Replay();
		// Replay hides the popup and asks for Game_Main again through LoadingScene.
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal("Game_Main", StaticVariables._SceneToLoad);
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
	}
}
