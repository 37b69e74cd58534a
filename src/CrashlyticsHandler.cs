/*
 * Reports page-reached and purchase events to both Unity Analytics and Fabric Answers. Level
 * events build their names from the level number, so level 3 completing logs Level_3_Complete.
 * Only the Menu event carries attributes, which live in one shared static dictionary that each
 * TrackEvent call clears first.
 */
using UnityEngine;
using UnityEngine.Analytics;

using System.Collections.Generic;

public class CrashlyticsHandler : MonoBehaviour {
	
	
	public static void TrackEvent(ReachedPage page, int levelNum) {
		// Clearing first stops attributes carrying over between calls; without it a second Menu
		// call would throw on the duplicate "reached" key.
		customAttributes.Clear();
		
		switch (page) {
			case ReachedPage.Menu:		
				
				
				Analytics.CustomEvent("Menu");
				
				customAttributes.Add("reached", true);
				
				
				
				Fabric.Answers.Answers.LogCustom(page.ToString(), customAttributes);
				break;
			case ReachedPage.InGame:
				
				
				// There is no underscore before InGame here, so level 2 logs Level_2InGame.
				Analytics.CustomEvent("Level_" + levelNum + "InGame");
				
				
				Fabric.Answers.Answers.LogCustom("Level_" + levelNum + "InGame", null);	
				break;

			
			case ReachedPage.LevelComplete:
				
				Analytics.CustomEvent("Level_" + levelNum + "_Complete");		
				
				Fabric.Answers.Answers.LogCustom("Level_" + levelNum + "_Complete", null);
				break;
			case ReachedPage.LevelFail:
				
				Analytics.CustomEvent("Level_" + levelNum + "_Fail");		
				
				
				Fabric.Answers.Answers.LogCustom("Level_" + levelNum + "_Fail", null);	
				break;
			
		}
		
		
		
	}
	
	static Dictionary<string, object> customAttributes = new Dictionary<string, object>();	
	
	public static void TrackPurchaseEvent(string productId) {
		// Products missing from productsDict are not logged at all; the price comes from store
		// metadata.
		if(Purchaser.Instance.productsDict.ContainsKey(productId)) {
			Fabric.Answers.Answers.LogPurchase(Purchaser.Instance.productsDict[productId].metadata.localizedPrice,
			                                   Purchaser.Instance.productsDict[productId].metadata.isoCurrencyCode,
			                                   true, null, null, productId, null);
			
			
			
			Analytics.CustomEvent(productId);
		}
	}

}
