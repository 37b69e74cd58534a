using UnityEngine;

/// <summary>
/// The garage's display bike: shows the chosen model of each part, numbered from 1.
/// </summary>
public class BikeUpgrade_Menu : MonoBehaviour
{
	public int current_bikeMenu = 1;
	public int current_jacketMenu = 1;
	public int current_helmetMenu = 1;
	public int current_pantMenu = 1;

	public GameObject[] bikes;
	public GameObject[] jackets;
	public GameObject[] helmets;
	public GameObject[] pants;

	public void UpdateBike()
	{
		ShowModel(bikes, current_bikeMenu);
		ShowModel(jackets, current_jacketMenu);
		ShowModel(helmets, current_helmetMenu);
		ShowModel(pants, current_pantMenu);
	}

	public static void ShowModel(GameObject[] models, int number)
	{
		for (int i = 0; i < models.Length; i++)
		{
			models[i].SetActive(i == number - 1);
		}
	}
}
