// Starts the game on the engine stand-in, doing the host's part only: loads the scenes built in
// Scenes, runs frames, plays a short session as a player would and prints what each step changed.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.Reset();
		// LevelsManager.instantiateLevels takes levels[SelectedLevel - 1], so 1 picks the first
		// prefab, Level1.
		LevelSelection_BikeMaster.SelectedLevel = 1;
		Console.WriteLine("Level 1: the bike rides into the finish.");
		GameController game = Scenes.Game();
		Host.Frame();
		// Delivers the trigger message that physics would send on contact, with the collider of
		// the object named BikeCollisionBody as its argument.
		GameObject.Find("Finish").SendMessage("OnTriggerEnter2D", GameObject.Find("BikeCollisionBody").GetComponent<Collider2D>());
		Host.Frame(180);
		Console.WriteLine("  summary: " + game.summaryTxts[0].text + " / " + game.summaryTxts[2].text);
		// levels_Wa_Unlocked is the count LevelButtonsCreator_BM reads for world 1, which stays
		// selected while selectedWorld is not 2.
		Console.WriteLine("  coins: " + StoreManager.GetCoins() + ", levels open in world 1: " + PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked) + ", complete popup reward: " + game.lvlCompleteScriptRef.rewardText.text);

		Console.WriteLine("Menu: the garage opens from level selection; a jersey is bought with coins.");
		Host.Unload();
		LevelSelection_BikeMaster selection = Scenes.Menu();
		Host.Frame(60);
		selection.Open();
		selection.OpenUpgrade();
		Host.Frame();
		// The garage sits under the upgrade page that Scenes.Menu loads closed, and its Awake sets
		// mee, so mee is read only after OpenUpgrade and one frame.
		UpgradeController_BM garage = UpgradeController_BM.mee;
		garage.SelectCategory("Jersey");
		garage.chooseItem(3);
		Console.WriteLine("  jersey 3 costs " + garage.itemPriceTxt2.text + " coins");
		garage.isItemLocked();
		Console.WriteLine("  bought: button says " + garage.itemPriceTxt2.text + ", coins left: " + StoreManager.GetCoins());

		Console.WriteLine("Level selection: the tiles slide one place left.");
		Host.Unload();
		selection = Scenes.Menu();
		Host.Frame(60);
		Host.Mouse(new Vector3(600, 300), down: true);
		// Drags left from x 600 in 118-pixel steps (600, 482, 364, 246, 128), 472 pixels in all;
		// Math.Max keeps a step from going below 128.
		for (int x = 600; x >= 128; x -= 118)
			Host.Mouse(new Vector3(Math.Max(x, 128), 300));
		Host.Mouse(new Vector3(128, 300));
		Host.Mouse(new Vector3(128, 300), up: true);
		Host.Frame(30);
		// lvlButtons is filled from index 0 with tiles numbered from 1, so index 1 is tile 2, and
		// isLock 0 means open.
		Console.WriteLine("  selected level: " + LevelSelection_BikeMaster.SelectedLevel + " (tile 2 " + (selection.levelButtonsCreatorRef.lvlButtons[1].isLock == 0 ? "open" : "locked") + ")");

		Console.WriteLine("Level 2: the bike crashes.");
		Host.Unload();
		game = Scenes.Game();
		Host.Frame();
		GameController.NotifyLevelFail();
		Host.Frame(60);
		Console.WriteLine("  fail popup shown: " + game.levelFailRef.gameObject.activeSelf + " (\"" + game.levelFailRef.textToShow.text + "\"), level 2 score left to win: " + GameController.levelscores[1]);
	}
}
