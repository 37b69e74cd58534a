using UnityEngine;

/// <summary>
/// Pause popup: stops the game's clock while it shows.
/// </summary>
public class Pause_BikeMaster : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive(true);
		Time.timeScale = 0;
	}
}
