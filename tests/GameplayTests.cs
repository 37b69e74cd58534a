using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
	[Fact]
	public void LevelStartShowsTheSelectedLevelAndAsksForItsAd()
	{
		LevelSelection_BikeMaster.SelectedLevel = 2;
		GameController game = Scenes.Game();
		Host.Frame();
		Assert.Same(game, GameController.Instance);
		Assert.True(GameObject.Find("Level2(Clone)").activeInHierarchy);
		Assert.False(game.unlockall.activeSelf);
		Assert.Contains("IngameAd 2", MyAdsManager.myScript.asked);
	}
}
