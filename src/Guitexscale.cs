using UnityEngine;

public class Guitexscale : MonoBehaviour
{
	public static float widthDivisor;
	public static float heightDivisor;

	/// <summary>
	/// Sets the divisors so that Screen.width / widthDivisor and Screen.width / heightDivisor are the
	/// width and height scaled by the screen's width against refWidth.
	/// </summary>
	public static void buttoncalculations(float width, float height, float refWidth, float refHeight)
	{
		widthDivisor = refWidth / width;
		heightDivisor = refWidth / height;
	}
}
