using UnityEngine;

/// <summary>
/// The main menu: shows one page at a time and opens on startwithPage.
/// </summary>
public class Menu_BikeMaster : MonoBehaviour
{
	public static Menu_BikeMaster instance;
	public static int keyCollectedNumber;
	public static bool IsMultiPlayer;
	/// <summary>
	/// "menu" while a menu page shows; other screens write their own name.
	/// </summary>
	public static string iAmIn = "";
	/// <summary>
	/// The page the menu opens on when it starts, set before the menu scene loads.
	/// </summary>
	public static int startwithPage;

	public GameObject[] pages;
	public GameObject rateButton;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		Open(startwithPage);
	}

	public void Open(int page)
	{
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].SetActive(i == page);
		}
		iAmIn = "menu";
	}

	public void CheckRateButton()
	{
		if (PlayerPrefManager.hasKey(PlayerPrefManager.rated))
		{
			rateButton.SetActive(false);
		}
	}
}
