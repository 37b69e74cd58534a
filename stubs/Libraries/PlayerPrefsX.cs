// Replacement for the PlayerPrefsX helper script (outside code that no registry serves), written
// from the calls in src/: an int array is kept as one comma-separated PlayerPrefs string.
using System;
using UnityEngine;

public class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	/// <summary>
	/// A missing key gives defaultSize entries of defaultValue.
	/// </summary>
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			var values = new int[defaultSize];
			Array.Fill(values, defaultValue);
			return values;
		}
		string stored = PlayerPrefs.GetString(key);
		return stored.Length == 0 ? new int[0] : Array.ConvertAll(stored.Split(','), int.Parse);
	}
}
