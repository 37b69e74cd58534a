/*
 * Shows snapBtn while MainView raises its editor-mode event and hides it on the testing-mode
 * event, subscribing only while this component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SnapSwitch : MonoBehaviour
{
	public GameObject snapBtn;
	public Button btn;
	public Sprite[] snapBtnSkin;
	void OnEnable()
	{
		MainView.IsEditorModeEvent += showShapBtn;
		MainView.IsTestingModeEvent += hideShapBtn;
	}
	void OnDisable()
	{
		MainView.IsEditorModeEvent -= showShapBtn;
		MainView.IsTestingModeEvent -= hideShapBtn;
	}
	void showShapBtn()
	{
		snapBtn.SetActive (true);
	}
	void hideShapBtn()
	{
		snapBtn.SetActive (false);
	}
	public void SnapOnOrOff()
	{
	}
}
