/*
 * Runs a level's finish. NotifyLevelFail and NotifyLevelComplete raise static events that reach
 * levelFailed and levelCompleted on the enabled controller. The static isLevelCompleted flag,
 * cleared in OnEnable and set by StopCamera, stops the completion path and the public LevelFailed
 * from running again in the same play. A failure lowers that level's entry in levelscores. A
 * completion pays that entry, restores it from fixedscores, saves the total and unlock progress,
 * then opens the summary and effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{

    public static int TotalScore = 0;
    /// <summary>
    /// Full score of each level by index, 1000 for level 1 rising by 500; it is the reset value and
    /// the clamp bound for levelscores.
    /// </summary>
    public static int[] fixedscores=new int[]{
        1000,
        1500,
        2000,
        2500,
        3000,
        3500,
        4000,
        4500,
        5000,
        5500,
        6000,
        6500,
        7000,
        7500,
        8000,
        8500,
        9000,
        9500,
        10000,
        10500,
        11000,
        11500,
        12000,
        12500,
        13000,
        13500,
        14000,
        14500,
        15000,
        15500
        };
    /// <summary>
    /// Score currently offered per level; being static, a value lowered by failures carries over
    /// between plays until the level is won.
    /// </summary>
    public static int[] levelscores=new int[]{
        1000,
        1500,
        2000,
        2500,
        3000,
        3500,
        4000,
        4500,
        5000,
        5500,
        6000,
        6500,
        7000,
        7500,
        8000,
        8500,
        9000,
        9500,
        10000,
        10500,
        11000,
        11500,
        12000,
        12500,
        13000,
        13500,
        14000,
        14500,
        15000,
        15500
        };

    public static int starsCollected = 0;


	public LevelFail_BikeMaster levelFailRef;
	public ReviveHandler watchVideoRef;
	public LevelComplte_BikeMaster lvlCompleteScriptRef;
	public Pause_BikeMaster pauseScriptRef;
	public SkipLevel_BM skipLvlRef;
	public oneTimeShare ShareLevelUnlockRef;

	public GameObject GameOver;
	public Text[] summaryTxts;
	public Color saveColor;

	private int flips;


	private int LvlScore;



	public static GameController Instance;

    public GameObject unlockall;

    float[] xOffsets = new float[]{ 3f, 1.5f, 0f, 3f, 1.5f, 0f};
    /// <summary>
    /// Clears the reward text and key count left from a previous play, then asks the ads manager,
    /// when present, for the selected level's in-game ad.
    /// </summary>
    void Start()
    {
        unlockall.SetActive(false);



        GameController.WonedReward = "0";
		Menu_BikeMaster.keyCollectedNumber = 0;


		if (MyAdsManager.myScript) {
			MyAdsManager.myScript.IngameAd(LevelSelection_BikeMaster.SelectedLevel);
		}
    }

	void OnApplicationPause ()
	{
	}

	void OnEnable()
	{
		if (Instance == null)
		{
			Instance = this;
		}
		print ("----------Menu_BikeMaster.keyCollectedNumber-----------");

		// The events are static, so pairing these subscriptions with removal in OnDisable keeps a
		// disabled controller from still receiving them.
		levelFailEvent += levelFailed;
		levelCompleteEvent += levelCompleted;
        GameController.isLevelCompleted = false;
        // The scene must hold an object named AllLevelsHolder whose first child carries a
        // LevelsManager.
        GameObject levelholder = GameObject.Find("AllLevelsHolder");
        levelholder.transform.GetChild(0).gameObject.SetActive(true);
        levelholder.transform.GetChild(0).GetComponent<LevelsManager>().instantiateLevels();
		StaticVariables.eGameState = InGameState.GamePlay;



	}

    void OnDisable()
	{
		if (Instance != null)
		{
			Instance = null;
		}
		levelFailEvent -= levelFailed;
		levelCompleteEvent -= levelCompleted;
	}









    public delegate void LevelFail();
    public static event LevelFail levelFailEvent;

    public delegate void LevelComplete();
    public static event LevelComplete levelCompleteEvent;

    /// <summary>
    /// Opens the revive panel when a save point differs from the (1,1,1) default, otherwise the
    /// fail panel; neither opens unless both references are set.
    /// </summary>
    private void levelFailed()
    {
        Debug.Log("-- level failed " + LevelSelection_BikeMaster.SelectedLevel );

        if (levelFailRef && watchVideoRef)
        {

            if (savepoint != new Vector3(1f, 1f, 1f))
            {
                print("save Point Is there......................----------");
                watchVideoRef.gameObject.SetActive(true);

            }
            else
            {

                levelFailRef.gameObject.SetActive(true);
            }

        }

        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(1, 0.5f);
            SoundManager.obj.stopBikeSound();
        }
		// Cuts 100 from the offer and clamps it between half and all of the full score. Example,
		// level 3: 2000 becomes 1900; after ten failures it stays at 1000.
		GameController.levelscores[LevelSelection_BikeMaster.SelectedLevel - 1] -= 100;
		GameController.levelscores[LevelSelection_BikeMaster.SelectedLevel - 1] = Mathf.Clamp (GameController.levelscores[LevelSelection_BikeMaster.SelectedLevel - 1],fixedscores[LevelSelection_BikeMaster.SelectedLevel - 1]/2,fixedscores[LevelSelection_BikeMaster.SelectedLevel - 1]);
		
        // Counts failures across plays, wrapping to 0 at 15; GoHome also clears it.
        GameController.totalFails++;
        if (GameController.totalFails >= 15)
        {
            GameController.totalFails = 0;
        }
    }
    private void failRunActions()
    {
    }


    public static int totalFails = 0;

    /// <summary>
    /// Failure path that skips panels and scoring: it plays sounds, sets the finish flag and
    /// forwards false to MultiPlayerFinish.
    /// </summary>
    public void LevelFailed()
    {
        if(isLevelCompleted)
        {
            return;
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0f, " no char sound");
        }
        StopCamera();
        MultiPlayerFinish(false);
    }

    private void
    bikeNonKinematic()
    {
        BikeUpgrade.Instance.Bike.gameObject.GetComponent <Rigidbody2D>().isKinematic = false;
    }

    public static string WonedReward="0";

	public static bool isLevelCompleted = false;
	public void levelCompleted()
	{
        if(isLevelCompleted)
        {
            return;
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0f, " no char sound");
        }
        StopCamera();
        // In multiplayer no score, unlock or summary is processed.
        if (Menu_BikeMaster.IsMultiPlayer)
        {
			MultiPlayerFinish(true);
			return;
		}

        // The offer must be read before it is restored, or earlier failures would be ignored.
        // Example: level 3 after two failures pays 1800, then returns to 2000.
        LvlScore =GameController.levelscores[ LevelSelection_BikeMaster.SelectedLevel-1];
		GameController.levelscores[LevelSelection_BikeMaster.SelectedLevel - 1] =GameController.fixedscores[LevelSelection_BikeMaster.SelectedLevel - 1];


		// The saved total is reloaded as the base rather than trusting the static value.
		TotalScore=PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore,0);
		TotalScore += LvlScore;
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore,TotalScore );
		DisplaySummary();
        // Opens the completion screen after 2.15 seconds, while the effects coroutine plays.
        lvlCompleteScriptRef.Invoke ("Open", 2.15f);
		
		
		UnlockNextLevel();

		StartCoroutine (showLevelCompAnim ());

		if (LevelSelection_BikeMaster.SelectedLevel == 3) {
            if(AchievementUnlockHandler.myScript)
            {
                AchievementUnlockHandler.myScript.EasyPeasy_Second();
            }

		} else if (LevelSelection_BikeMaster.SelectedLevel == 5) {
            if(AchievementUnlockHandler.myScript)
            {
                AchievementUnlockHandler.myScript.JustHalfwayThere_Forth();
            }
		} else if (LevelSelection_BikeMaster.SelectedLevel == 7) {
            if(AchievementUnlockHandler.myScript)
            {
                AchievementUnlockHandler.myScript.Journeyman_Seventh();
            }
		} else if (LevelSelection_BikeMaster.SelectedLevel == 10) {
			if(AchievementUnlockHandler.myScript)
			{
				AchievementUnlockHandler.myScript.GhostUnBeaten_Tenth();
			}
        }



      
    }




    //unlock next level

    public void UnlockNextLevel()
    {

		// Starts from the shared count, then switches to the per-world count and level total for
		// world 1 or 2; other world values keep the shared count.
		int _alreadyUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked,1);

		if (SelectWorld_BM.selectedWorld == 1) {
			_alreadyUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked,1);
			LevelButtonsCreator_BM.totalLevelsInGame =LevelButtonsCreator_BM. totalLevelsInGameW1;
		} else if (SelectWorld_BM.selectedWorld == 2) {
			_alreadyUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked,1);
			LevelButtonsCreator_BM.totalLevelsInGame = LevelButtonsCreator_BM.totalLevelsInGameW2;
		}



        // Advances only when the level just beaten is the highest unlocked, more levels remain and
        // no daily challenge runs. Example: 4 unlocked, level 4 beaten, 30 levels gives 5 and
        // reward 2000; replaying level 2 changes nothing.
        if (_alreadyUnlocked == LevelSelection_BikeMaster.SelectedLevel && _alreadyUnlocked < LevelButtonsCreator_BM.totalLevelsInGame && !DailyChallangePage_BM.isDailyChalLevelPlaying)
        {
			_alreadyUnlocked++;

		    GameController.WonedReward = 2000 + "";
        }
      

		// Writes the shared key and the current world's key, so both hold the same count
		// afterwards.
		PlayerPrefManager.setIntVal(PlayerPrefManager.levelsUnlocked,_alreadyUnlocked);

		if (SelectWorld_BM.selectedWorld == 1) {
			PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked,_alreadyUnlocked);
		} else if (SelectWorld_BM.selectedWorld == 2) {
			PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked,_alreadyUnlocked);
		}
        if (DailyChallangePage_BM.isDailyChalLevelPlaying)
        {
            WonedReward = 1000.ToString();
        }

    }

	private void RunActionsLC()
	{
	}




	/// <summary>
	/// Needs at least three summary texts: index 0 shows the level score, index 2 the coin total
	/// after the level score is added as coins.
	/// </summary>
	private void DisplaySummary()
	{
        print("LvlScore :::::::::::::::: " + LvlScore);
		summaryTxts[0].text = "Level Score :   " + LvlScore.ToString ();
        StoreManager.AddCoins(LvlScore,false);
		summaryTxts[2].text = "Total Score :   " + StoreManager.GetCoins().ToString ();
		TotalScore = Mathf.Clamp (TotalScore, 0, 100090);
	}


	private void StopCamera()
	{
		isLevelCompleted = true;
	}




    /// This function will invoke levelFail Event .
    public static void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail..");
        // A failure reported after the level finished is dropped.
        if (!isLevelCompleted)
        {
            levelFailEvent();
        }
    }

    public static Vector3 savepoint = new Vector3(1f, 1f, 1f);

    #region LevelComplete Effects OnComplete
    /// <summary>
    /// Spawn point of the completion effects, set by NotifyLevelComplete before the event fires, 6
    /// units below the reported position.
    /// </summary>
    private static Vector3 lcEffectsPos = Vector3.zero;
    /// <summary>
    /// This function will invoke LevelComplete Event.
    /// </summary>
    public static void NotifyLevelComplete(Vector3 position)
    {
        lcEffectsPos = position + new Vector3(0, -6f, 0);
        levelCompleteEvent();
    }

    /// <summary>
    /// Spawns three end effects 0.5 seconds apart; needs GameEffectsControler.instance with at
    /// least three of them.
    /// </summary>
    IEnumerator showLevelCompAnim()
    {
        for (int i = 0; i < 3; i++)
        {
            GameObject eff = Instantiate(GameEffectsControler.instance.EndParticleEffects[i]);
            // Each of the three effects is offset to the left by xOffsets: 3, 1.5 and 0 units,
            // spaced 0.5 seconds apart.
            eff.transform.position =lcEffectsPos- new Vector3(xOffsets[i], 0, 0);
            yield return new WaitForSeconds(0.5f);
        }
    }
    #endregion

    /// <summary>
    /// Routes through LoadingScene, leaving the menu's name in StaticVariables._SceneToLoad.
    /// </summary>
    public void GoHome()
    {
        StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
        SceneManager.LoadScene("LoadingScene");
        GameController.totalFails = 0;
    }

	public void MultiPlayerFinish(bool isWin)
	{
	}



}
