/*
 * Handles the end of a level in the level editor. The static NotifyLevelComplete stores the finish
 * position and raises a static event. The enabled controller handles it by filling the summary
 * texts, adding the level score to the saved total, playing sounds, opening the completion popup
 * after 1.5 seconds and spawning three particle effects half a second apart. OnEnable subscribes
 * the handlers and OnDisable removes them, so only an enabled controller reacts. Once completion
 * runs, isLevelCompleted blocks the pause popup and any further finish triggers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelEditorController : MonoBehaviour
{
	public LevelFail_BikeMaster lvlFialScriptRef;
	public LevelComplte_BikeMaster lvlCompleteScriptRef;
	public Pause_BikeMaster pauseScriptRef;
	
	public publishPop_BM publishScriptRef;
	
	
	public static LevelEditorController instance;
	/// <summary>
	/// Thirty scores rising by 500, from 1000 up to 15500; levelscores starts with the same values.
	/// </summary>
	public static int[] fixedscores = {1000,1500,2000,2500,3000,
		3500,4000,4500,5000,5500,6000,6500,7000,7500,8000,
		8500,9000,9500,10000,10500,11000,11500,12000,12500,
		13000,13500,14000,14500,15000,15500};
	
	public static int[] levelscores = {1000,1500,2000,2500,3000,
		3500,4000,4500,5000,5500,6000,6500,7000,7500,8000,
		8500,9000,9500,10000,10500,11000,11500,12000,12500,
		13000,13500,14000,14500,15000,15500};

	public static int TotalScore =0;
	public delegate void LevelFail();
	/// <summary>
	/// The event is static so the finish trigger can raise it through NotifyLevelFail or
	/// NotifyLevelComplete without a controller reference.
	/// </summary>
	public static event LevelFail levelFailEvent;
	
	public delegate void LevelComplete();
	public static event LevelComplete levelCompleteEvent;
	
	public GameObject GameOver;
	public Text[] summaryTxts;

	public oneTimeShare onetimeRef;

	public static int starsCollected = 0;
	public static Vector3 savepoint = Vector3.one;
	
	public static bool isLevelCompleted = false;	
	
	private int flips;
	private int LvlScore;
	
	void Start()
	{
		// Assigned in Start, so code that reads instance before this object's first frame does not
		// get this controller.
		instance = this;
	}
	
	
	void OnApplicationPause()
	{
		// Opens the pause popup when the app is paused, but not after completion, so the
		// completion screen stays up.
		if(pauseScriptRef && !isLevelCompleted)
			pauseScriptRef.Open ();
	}
	void OnEnable()
	{
		levelFailEvent += levelFailed;
		levelCompleteEvent += levelCompleted;
		// Reset on every enable, so a re-enabled controller accepts a new finish.
		isLevelCompleted = false;
	}
	
	void OnDisable()
	{
		levelFailEvent -= levelFailed;
		levelCompleteEvent -= levelCompleted;
	}
	
	
	/// <summary>
	/// Static because the static NotifyLevelComplete writes it before raising the event;
	/// showLevelCompAnim reads it afterwards.
	/// </summary>
	static Vector3 lcEffectsPos = Vector3.zero;
	/// <summary>
	/// Effect i is placed xOffsets[i] to the left of the finish, so the three effects land at x-3,
	/// x-1.5 and x.
	/// </summary>
	float[] xOffsets = {3.0f,1.5f,0.0f,3.0f,1.5f,0.0f};
	void levelFailed()
	{
		Debug.Log ("-- level failed");
	}
	
	void levelCompleted()
	{
		// Must run first, because it sets LvlScore.
		DisplaySummary();
		// The base is re-read from prefs rather than taken from the static field. For example, a
		// saved 2000 plus a LvlScore of 250 saves 2250.
		TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);
		// LvlScore was just set by DisplaySummary.
		TotalScore += LvlScore;
		PlayerPrefManager.setIntVal (PlayerPrefManager.totalScore, TotalScore);

		if(SoundManager.obj)
		{
			SoundManager.obj.StopBgM();
			SoundManager.obj.PlaySource1Clip(0);
		}
		// Invoked by name with a 1.5 second delay, so the popup opens after the effects have
		// started.
		lvlCompleteScriptRef.Invoke("Open",1.5f);
		StartCoroutine(showLevelCompAnim());
		if(SoundManager.obj)
		{
			SoundManager.obj.PlaySource3Clip(0,0," no char sound");
		}
		StopCamera();
		Debug.Log ("--- totalLevelUnlocked"+PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked,1));
	}
	IEnumerator showLevelCompAnim()
	{
		int i=0;
		while(i<3)
		{
			// i goes from 0 to 2, so EndParticleEffects needs at least three entries.
			GameObject eff =  Instantiate( GameEffectsControler.instance.EndParticleEffects[i]);
			eff.transform.position =lcEffectsPos - new Vector3(xOffsets[i],0,0);
			yield return new WaitForSeconds(0.5f);
			i++;
		}
	}

	void RunActionsLC()
	{
	}
	
	void DisplaySummary()
	{
		// The integer Range excludes its maximum, so the score is between 100 and 499.
		LvlScore = Random.Range(100,500);
		print ("LvlScore ++++++++++++++++++++++++ "+LvlScore);
		summaryTxts[0].text = "Level Score :   " + LvlScore;
		summaryTxts[1].text = "FLips :    0" ;
		// Computed before levelCompleted saves, so it shows the saved total plus this level's
		// score, which is the value about to be stored.
		summaryTxts[2].text = "Total Score :   "  + (PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0) + LvlScore);

	}

	
	void StopCamera()
	{
		isLevelCompleted = true;
	}
	public void GoHome()
	{
		// The loading scene reads the target scene name from StaticVariables.
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		SceneManager.LoadScene("LoadingScene");
	}
	
	public static void NotifyLevelFail()
	{
		Debug.Log ("Notifying level fail.. in level editor "+Application.loadedLevelName);
		levelFailEvent();
	}
	
	public static void NotifyLevelComplete(Vector3 position)
	{
		// Stored before the event fires, so the handler sees the new position.
		lcEffectsPos = position;
		Debug.Log ("pos to celebrate");
		levelCompleteEvent();
	}

	public void CheckBack()
	{
	}

	public void ShowPublish(string code)
	{
		publishScriptRef.Open ();
		publishScriptRef.ShowPublishedCode (code);
	}
	public void Continue_UserLevel()
	{
		// Set before the load, so the menu opens on page 2.
		Menu_BikeMaster.startwithPage = 2;
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		SceneManager.LoadScene("LoadingScene");
	}
}
