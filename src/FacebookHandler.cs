/*
 * A lazily found singleton that hands share requests to another library's handler. Awake replaces
 * the cached instance, and the getter searches the scene only while it is null.
 */
using UnityEngine;

public class FacebookHandler : MonoBehaviour {

	private static FacebookHandler _instance;
	
	public static FacebookHandler Instance {
		get {
			if(_instance == null) {
				_instance = FindObjectOfType<FacebookHandler>();
			} 
			return _instance; 
		}
	}
	
	void Awake() {
		_instance = this;
	}
	
	public void Share() {
		
		CaltaVoLibHandler.Instance.FBShare(Application.productName, AdsManager.Instance.shareFBUrl);
		
		// Schedules AdsManager's ShareCallback two seconds later without checking whether the
		// share succeeded.
		AdsManager.Instance.Invoke("ShareCallback", 2);
	}
	
	public void Share(string title, string url, string description = null) {
		if(string.IsNullOrEmpty(description))
		{
			CaltaVoLibHandler.Instance.FBShare(title, url); 
			
		}
		else
		{
			CaltaVoLibHandler.Instance.FBShare(title, url + "\t" + description); 			
		}
	}
	
}
