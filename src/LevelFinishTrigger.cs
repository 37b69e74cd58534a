/*
 * Finish-line trigger. When the bike's collision body enters, it reports completion to the editor
 * controller or, when isEditor is false, to GameController. The isLevelCompleted flags stop a
 * second report.
 */
using UnityEngine;

public class LevelFinishTrigger : MonoBehaviour {
	
	public bool isEditor;
	
	void Start () {

	}
	
	void OnTriggerEnter2D(Collider2D colInfo)
	{
		if (isEditor)
		{
			if(colInfo.name == "BikeCollisionBody" && !LevelEditorController.isLevelCompleted)
			{
				BikeUpgrade.Instance.Bike.gameObject.SetActive(true);
				// In tutorial help mode, reaching the finish advances the help instead of
				// completing the level.
				if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
				{
					Tutorialhelp.Helpcount++;
					Tutorialhelp.Obj.Nexthelp();
				}
				else
				{
					LevelEditorController.NotifyLevelComplete (transform.position);
				}
			}
		}
		else
		{
			if(colInfo.name == "BikeCollisionBody" && colInfo.tag != "Opponent" && !GameController.isLevelCompleted)
			GameController.NotifyLevelComplete (transform.position);
		
		}
	}
}
