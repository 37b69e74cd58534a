using UnityEngine;

public class Guitexscale : MonoBehaviour
{
	public static float ydashval;
	public static float zval;

	/// <summary>
	/// Sets the divisors so that Screen.width / ydashval and Screen.width / zval are the width and
	/// height scaled by the screen's width against refWidth.
	/// </summary>
	public static void buttoncalculations(float width, float height, float refWidth, float refHeight)
	{
		ydashval = refWidth / width;
		zval = refWidth / height;
	}
}
