// Stand-in for the Fabric Answers analytics service (not rebuilt): records each event it is sent.
using System.Collections.Generic;

namespace Fabric.Answers
{
	public class Answers
	{
		public static readonly List<string> logged = new List<string>();

		public static void LogCustom(string eventName, Dictionary<string, object> customAttributes)
		{
			logged.Add(eventName + (customAttributes == null ? "" : " " + string.Join(",", customAttributes)));
		}

		public static void LogPurchase(decimal? itemPrice, string currency, bool? success, string itemName, string itemType, string itemId, Dictionary<string, object> customAttributes)
		{
			logged.Add("Purchase " + itemId + " " + itemPrice + " " + currency);
		}
	}
}
