using UnityEngine;

/// <summary>
/// The editor tutorial: shows one help step at a time while HelpMode is on.
/// </summary>
public class Tutorialhelp : MonoBehaviour
{
	public static Tutorialhelp Obj;
	public static bool HelpMode;
	public static int Helpcount;

	public GameObject[] helpSteps;

	void Awake()
	{
		Obj = this;
	}

	public void Nexthelp()
	{
		for (int i = 0; i < helpSteps.Length; i++)
		{
			helpSteps[i].SetActive(i == Helpcount);
		}
	}
}
