/*
 * Exposes one public method per achievement, each forwarding a fixed index from 0 to 9 to the Play
 * Games services handler's UnlockAchievement, and publishes the instance statically so other
 * scripts can call these methods.
 */
using UnityEngine;

public class AchievementUnlockHandler : MonoBehaviour {
	public static AchievementUnlockHandler myScript;

	void Awake()
	{
		// This overwrites any earlier instance, so if several exist in a scene the last one to
		// wake is the one reached through myScript.
		myScript = this;
	}


	public void BikeOn_First()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(0);
	}

	public void EasyPeasy_Second()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(1);
	}

	public void NeverGiveUp_Third()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(2);
	}

	public void JustHalfwayThere_Forth()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(3);
	}

	public void BikerSkull_Fifth()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(4);
	}
	public void RichGhost_Sixth()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(5);
	}

	public void Journeyman_Seventh()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(6);
	}

	public void BillionaireGhost_Eigth()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(7);
	}

	public void GhostBiker_Ninth()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(8);
	}
	public void GhostUnBeaten_Tenth()
	{
		PlayGameServicesHandler.Instance.UnlockAchievement(9);
	}
	
}
