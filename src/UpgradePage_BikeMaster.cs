using UnityEngine;

/// <summary>
/// The garage page: moves the menu camera to each category's point and turns the display bike.
/// </summary>
public class UpgradePage_BikeMaster : MonoBehaviour
{
	public static UpgradePage_BikeMaster instance;

	public Transform menuCamera;
	/// <summary>
	/// One point per category, in the order Bike, Jersey, Helmet, Pants, Pack.
	/// </summary>
	public Transform[] camPoints;
	public Transform displayBike;

	Quaternion firstRotation;

	void Awake()
	{
		instance = this;
		firstRotation = displayBike.rotation;
	}

	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void moveCamTo(int category)
	{
		menuCamera.position = camPoints[category].position;
	}

	public void SetBikesRotation()
	{
		displayBike.rotation = firstRotation;
	}
}
