// Stand-in for the billing service (billing is a service that is not rebuilt): it answers unpaid,
// so no purchase goes through; productsDict stays empty unless a test fills it.
using System.Collections.Generic;
using UnityEngine;

public class Purchaser : MonoBehaviour
{
	public class ProductMetadata
	{
		public decimal localizedPrice;
		public string isoCurrencyCode;
	}

	public class Product
	{
		public ProductMetadata metadata;
	}

	public static Purchaser Instance;

	public readonly Dictionary<string, Product> productsDict = new Dictionary<string, Product>();
	public readonly List<string> asked = new List<string>();

	void Awake()
	{
		Instance = this;
	}

	public void BuyProductID(int index)
	{
		asked.Add("BuyProductID " + index);
	}
}
