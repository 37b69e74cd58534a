// Stand-in for the second ad service wrapper (ads are a service that is not rebuilt): records each
// request in asked; prices are the ones the store saved under each product id.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyAdsManager : MonoBehaviour
{
	public static MyAdsManager myScript;

	public string moreGamesUrl = "https://example.com/more-games";
	public readonly List<string> asked = new List<string>();

	void Awake()
	{
		myScript = this;
	}

	public void IngameAd(int level)
	{
		asked.Add("IngameAd " + level);
	}

	public void Check_MoreGamesLink()
	{
		Application.OpenURL(moreGamesUrl);
	}

	public void Set_InAppPrice(Text text, int index)
	{
		text.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[index].id, "Buy");
	}

	public void ShowToastMsg(string msg)
	{
		asked.Add("ShowToastMsg " + msg);
	}
}
