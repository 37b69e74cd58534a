using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup asking the player to rate the game.
/// </summary>
public class RateUs_BM : MonoBehaviour
{
	public Text messageText;

	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void AssignText(string text)
	{
		messageText.text = text;
	}
}
