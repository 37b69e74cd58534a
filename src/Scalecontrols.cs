/*
 * On Start, resizes every GUITexture under the Controls object against a 1280 by 720 reference and
 * moves each inset to the origin.
 */
using UnityEngine;

public class Scalecontrols : MonoBehaviour
{
	
	//gui button images
	void Start ()
	{
		foreach (Transform child in GameObject.Find("Controls").transform)
		{
			Guitexscale.buttoncalculations (child.GetComponent<GUITexture> ().pixelInset.width, child.GetComponent<GUITexture> ().pixelInset.height, 1280, 720);
			child.GetComponent<GUITexture> ().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
		}
	
		
	}
}
