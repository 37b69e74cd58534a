/*
 * A serializable store product entry holding its id and whether it is consumable.
 */
using UnityEngine;

[System.Serializable]
public class ProductID {
	public string id;
	public bool isConsumable;

}
