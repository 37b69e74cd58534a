using System.Linq;
using UnityEngine;

/// <summary>
/// The player's coins, saved under PlayerPrefManager.totalCoinsHave, and the key names of each
/// level's collected keys.
/// </summary>
public class StoreManager : MonoBehaviour
{
	/// <summary>
	/// One pref key per level number: entry n holds the keys collected in level n (1 to 15).
	/// </summary>
	public static string[] KeysAccheivedInLevel = Enumerable.Range(0, 16).Select(n => "KeysAccheivedInLevel" + n).ToArray();

	public static int totalCoins
	{
		get { return GetCoins(); }
	}

	public static int GetCoins()
	{
		return PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 0);
	}

	public static void AddCoins(int amount, bool showAnimation)
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave, GetCoins() + amount);
	}

	public static void DeductCoins(int amount)
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave, GetCoins() - amount);
	}
}
