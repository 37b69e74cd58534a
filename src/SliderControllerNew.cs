/*
 * Moves Slider sideways by mouse drag with inertia while isReady is set, and eases it back when it
 * passes maxLeft or maxRight. Mee holds the most recently started instance.
 */
using UnityEngine;
using UnityEngine.UI;

// This class is to handle the Horizontal Slider Events
public class SliderControllerNew : MonoBehaviour {
	
	Vector3 orignalPos;
	public bool isReady;
	public GameObject Slider;
	float xdiff;
	float initx;
	float offset;
	float Maxlimit;
	float Minlimit;
	public bool onpress = false;
	public bool isMoving;
	public int maxRight;
	public float maxLeft;
	public static  SliderControllerNew Mee;

	void Start () {
		Mee=this;
		orignalPos = transform.localPosition;
	}

	void Update () {
		if(!isReady)
			return;
		if(Input.GetMouseButtonDown(0))
		{
			onpress = true;
			initx = Input.mousePosition.x;
		}
		if (Input.GetMouseButtonUp(0))
		{
			onpress = false;
			SoundManager.obj.PlaySource1Clip(0,0);
		}
		if (onpress)
		{
			xdiff = Input.mousePosition.x-initx;
			initx = Input.mousePosition.x;
			// The pointer delta for this frame is scaled to world units; for example, 100 px gives
			// 0.53, which moves the slider 1.06.
			offset = xdiff*0.0053f;
		}
		else
		{
			// After release the motion decays 5% per frame: 1.0, 0.95, 0.9025 and so on.
			offset = offset * 0.95f;
		}
		Slider.transform.position= new Vector3(offset*2f+Slider.transform.position.x,Slider.transform.position.y,Slider.transform.position.z);
		if(Slider.transform.position.x>=maxRight)
		{
			// Lerping at 10*deltaTime pulls the slider back over several frames, so it can sit
			// briefly past the limit.
			Slider.transform.position = Vector3.Lerp(Slider.transform.position,new Vector3(maxRight,Slider.transform.position.y,Slider.transform.position.z),10*Time.deltaTime);
		}
		if(Slider.transform.position.x<=maxLeft)
		{
			Slider.transform.position = Vector3.Lerp(Slider.transform.position,new Vector3(maxLeft,Slider.transform.position.y,Slider.transform.position.z),10*Time.deltaTime);
		}
	}

	void OnDisable()
	{
		// Restores this object's starting local position onto Slider.
		Slider.transform.localPosition = orignalPos;
		isMoving = false;
		onpress = false;
	}
}
