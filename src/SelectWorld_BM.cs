using UnityEngine;

public class SelectWorld_BM : MonoBehaviour
{
	/// <summary>
	/// 1 until another world is picked.
	/// </summary>
	public static int selectedWorld = 1;
}
