using UnityEngine;

/// <summary>
/// The level editor's view; it raises an event when it switches between editing and testing.
/// </summary>
public class MainView : MonoBehaviour
{
	public delegate void ModeChange();
	public static event ModeChange IsEditorModeEvent;
	public static event ModeChange IsTestingModeEvent;

	public void SwitchMode(bool isEditing)
	{
		if (isEditing && IsEditorModeEvent != null)
		{
			IsEditorModeEvent();
		}
		else if (!isEditing && IsTestingModeEvent != null)
		{
			IsTestingModeEvent();
		}
	}
}
