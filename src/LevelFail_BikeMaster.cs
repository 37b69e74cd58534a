/*
 * Game-over popup. Enabling it resets the time scale to 1, slides objectsType1 in from 100 units
 * to the left and scales objectsType2 up from zero in turn. It also shows a random failure line.
 * Its buttons load Game_Main or the menu through the loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelFail_BikeMaster : MonoBehaviour {

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public static LevelFail_BikeMaster mee;
	float moveValue = 100;
	string[] failText={"Try  again now!","You Failed!"
						,"Track Crash!","Bike Busted!"};
	public Text textToShow;
	
	void OnEnable()
	{
		if(mee == null)mee = this;
		Time.timeScale  =1;
		foreach(GameObject o in objectsType1)
		{
			iTween.MoveFrom(o , iTween.Hash( "x" ,o.transform.position.x - moveValue ,"time",0.5f,"delay",0f));
		}

		float delay = 0.5f;
		foreach(GameObject o in objectsType2)
		{
			// The delays go 0.5, 0.7, 0.9 and so on, so each item starts 0.2 seconds after the one
			// before.
			iTween.ScaleFrom(o , iTween.Hash( "Scale" ,Vector3.zero ,"time",1,"delay",delay));
			delay+=0.2f;
		}

		// The upper bound is excluded, so any of the four lines can be picked.
		textToShow.text = failText[Random.Range(0,failText.Length)];
	}

	void OnDisable()
	{
		if(mee != null)
			mee = null;
		
	}
		
	public void Close () {

		gameObject.SetActive(false);
		Time.timeScale = 1;
	}
	
	//Open game over popup
	public void Open () {

		gameObject.SetActive(true);
	}
	
	//Replay button click
	public void Replay() {

		Close ();
		StaticVariables._SceneToLoad = "Game_Main";
		SceneManager.LoadScene("LoadingScene");
	}
	
	//Go to main menu
	public void GoHome() {

		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		SceneManager.LoadScene("LoadingScene");
		// Leaving to the menu resets the fail count.
		GameController.totalFails = 0;
	}

	public void ResumeFromSave()
	{
		StaticVariables._SceneToLoad = "Game_Main";
		SceneManager.LoadScene("LoadingScene");
	}
}
