// Stand-in for the sign-in and achievements service (sign-in is a service that is not rebuilt): no
// one is signed in; each request is recorded in asked.
using System.Collections.Generic;
using UnityEngine;

public class PlayGameServicesHandler : MonoBehaviour
{
	public static PlayGameServicesHandler Instance;

	public readonly List<string> asked = new List<string>();

	void Awake()
	{
		Instance = this;
	}

	public void UnlockAchievement(int index)
	{
		asked.Add("UnlockAchievement " + index);
	}

	public void PlayGamesButtonClick()
	{
		asked.Add("PlayGamesButtonClick");
	}

	public void ShowAcheivements()
	{
		asked.Add("ShowAcheivements");
	}

	public void ShowLeaderBoard(string id)
	{
		asked.Add("ShowLeaderBoard");
	}
}
