using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup showing the code of a published editor level.
/// </summary>
public class publishPop_BM : MonoBehaviour
{
	public Text codeText;

	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void ShowPublishedCode(string code)
	{
		codeText.text = code;
	}
}
