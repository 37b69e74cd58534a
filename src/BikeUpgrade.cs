/*
 * Shows the in-game bike's chosen parts. On Start, each part array keeps only the model numbered
 * current_* active, counting from 1, through BikeUpgrade_Menu.ShowModel, and a number out of range
 * hides every model. Awake stores this object in Instance.
 */
using UnityEngine;

/// <summary>
/// The in-game bike: shows the parts chosen in the garage.
/// </summary>
public class BikeUpgrade : MonoBehaviour
{
	public static BikeUpgrade Instance;
	public static int current_bike = 1;
	public static int current_jacket = 1;
	public static int current_helmet = 1;
	public static int current_pant = 1;

	public GameObject Bike;
	public GameObject[] bikes;
	public GameObject[] jackets;
	public GameObject[] helmets;
	public GameObject[] pants;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		BikeUpgrade_Menu.ShowModel(bikes, current_bike);
		BikeUpgrade_Menu.ShowModel(jackets, current_jacket);
		BikeUpgrade_Menu.ShowModel(helmets, current_helmet);
		BikeUpgrade_Menu.ShowModel(pants, current_pant);
	}
}
