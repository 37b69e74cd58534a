/*
 * A level tile on a sliding selector. After a 0.5 second start delay, each LateUpdate measures the
 * tile's distance to objToCheck. Under 4 units (rounded), the tile grows to 1.5 times its size and
 * becomes SelectedLevel; otherwise it shrinks back. isLock sets its sprite and alpha, and its
 * stars come from a PlayerPrefs value keyed by the level number parsed from its label.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSObject : MonoBehaviour {

	public Transform objToCheck;
	
	public Transform selected;
	
	public TextMesh lvlNumber;
	
	public SpriteRenderer skin;
	
	public SliderControllerNew sliderControlerRef;
	
	public LevelButtonsCreator_BM levelsBtnCreatorRef;
	
	public Sprite lockSprite;
	public Sprite unlockSprite;
	
	public int isLock;
	
	public GameObject star1,star2,star3;

	Vector3 orgPos;
	bool canCheck;
	
	Color unlockedColor,lockedColor;
	
	void Start()
	{
		orgPos = transform.localPosition;

		// For the first 0.5 seconds LateUpdate returns early, so no tile sets SelectedLevel then.
		Invoke ("ActiveChecking",0.5f);
		
		UpdateSprite ();

		unlockedColor = skin.color;
		unlockedColor.a = 1;
		
		lockedColor = skin.color;
		lockedColor.a = 0.3f;

		star1.gameObject.SetActive(false);
		star2.gameObject.SetActive(false);
		star3.gameObject.SetActive(false);
		// The label text must parse as an integer, because it indexes KeysAccheivedInLevel.
		displayStars(int.Parse(lvlNumber.text));
	}
	
	public void displayStars(int LvlNum)
	{
		// A value of 3 or more lights all three stars, 2 lights two and 1 lights one; 0 leaves the
		// stars off as Start set them.
		if(PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LvlNum]) >= 3)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(true);
			star3.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LvlNum]) == 2)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(true);
			star3.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LvlNum]) == 1)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(false);
			star3.gameObject.SetActive(false);
		}
	}

	
	public void UpdateSprite()
	{
		if(isLock == 0)
		{
			skin.sprite = unlockSprite;
		}
		else
		{
			skin.sprite = lockSprite;
		}
	}
	
	void ActiveChecking()
	{
		canCheck = true;
	}
	
	void LateUpdate()
	{
		if(!canCheck)return;
		// A distance of 3.4 rounds to 3 and selects the tile; 3.5 rounds to 4 and does not.
		if(checkFocusedBtn() < 4)
		{
			iTween.ScaleTo(gameObject , iTween.Hash("Scale" , Vector3.one*1.5f ,"time",0.5));
			LevelSelection_BikeMaster.SelectedLevel = int.Parse (lvlNumber.text);
		}
		else
		{
			iTween.ScaleTo(gameObject , iTween.Hash("Scale" , Vector3.one ,"time",0.5));
		}
		
		// The colour is applied every frame, so a change to isLock shows next frame; the sprite
		// only changes when UpdateSprite is called.
		if(isLock == 1)
		{
			skin.color = lockedColor;
		}
		else
		{
			skin.color = unlockedColor;
		}
	}
	
	int checkFocusedBtn()
	{
		return Mathf.RoundToInt( Vector3.Distance(transform.position , objToCheck.position));
	}
	
}
