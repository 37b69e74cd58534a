/*
 * Draws a horizontally swipeable row of 30 textures with IMGUI, using a SwipeControlXY whose
 * smoothValue.x picks the current slot. Awake loads the textures, derives imgRect from the first
 * one, and sets the swipe control's step size, range and active area, then calls Setup. It also
 * moves dotRelativeCenterPos into matrix space and shifts matrixPosition to the screen centre.
 * OnGUI rebuilds the rotate-and-translate matrix only when the angle or position changes and
 * shares it with the swipe control. It then draws either every slot as a clickable button or a
 * crossfade of the current slot and its neighbours, followed by indicator dots.
 */
using UnityEngine;

public class ImageDisplayXYHorizontal : MonoBehaviour
{
	public SwipeControlXY swipeCtrl;
	private Texture2D[] img;
	public Rect imgRect;
	private Vector3 prevMatrixPosition;
	public float matrixAngle;
	private float previousAngle;
	public bool expandInputAreaToFullWidth;
	public bool displayAll;
	public Vector2 dotRelativeCenterPos;
	
	private GameObject tweenObject;
	private Rect rect;
	private Quaternion quat = Quaternion.identity;
	private Matrix4x4 matrix = Matrix4x4.identity;
	public Texture2D[] dot = new Texture2D[2];
	public bool centerMatrixOnScreen = true;
	public Vector3 matrixPosition = Vector3.zero;
	[Header("Debug Options")]
	public bool debug;
	public GUIStyle debugBoxStyle;
	/// <summary>
	/// Sets the array length, which in turn sets the swipe range (maxValue.x = 29) and the number
	/// of dots.
	/// </summary>
	private int totalTextures = 30;
	void Awake ()
	{
		tweenObject=new GameObject();
		img=new Texture2D[totalTextures];
		for(int i=0;i<(totalTextures);i++)
		{
			// Every slot loads the same resource, so all slots show the same texture.
			img[i]=Resources.Load("Inventory/BoxBiglThin") as Texture2D;
		}
		if(!swipeCtrl) swipeCtrl = gameObject.GetComponent<SwipeControlXY>();	
		// A zero rect counts as unset; the default centres the first texture on the matrix origin,
		// e.g. 200x100 gives (-100,-50,200,100).
		if(imgRect==new Rect(0,0,0,0)) imgRect = new Rect(-img[0].width*.5f,-img[0].height*.5f,img[0].width,img[0].height);
		// One swipe step equals one texture width in pixels, and y is locked by a zero step and a
		// zero maxValue.y.
		swipeCtrl.pxDistBetweenValues.x = img[0].width;
		swipeCtrl.pxDistBetweenValues.y = 0;
		swipeCtrl.maxValue.x = img.Length-1;
		swipeCtrl.maxValue.y = 0;
		if(expandInputAreaToFullWidth) {
			swipeCtrl.SetActiveArea(new Rect(-Screen.width*.5f,imgRect.y,Screen.width,imgRect.height));
		}else {
			swipeCtrl.SetActiveArea(imgRect);
		}
		// Edge rects and Setup come after the step, range and active area are assigned, so they
		// see the final values.
		swipeCtrl.CalculateEdgeRectsFromActiveArea(imgRect);
		swipeCtrl.Setup();
		if(dotRelativeCenterPos == Vector2.zero) {
			// The default places the dot row 14 px below the image's bottom edge, measured from
			// the image centre.
			dotRelativeCenterPos.y = (imgRect.height*.5f)+14;
		}
		// Adds the imgRect centre once in Awake, so values assigned later are used as plain matrix
		// coordinates.
		dotRelativeCenterPos = new Vector2(imgRect.x+imgRect.width*.5f+dotRelativeCenterPos.x,imgRect.y+imgRect.height*.5f+dotRelativeCenterPos.y);
		
		
		if(centerMatrixOnScreen) {
			matrixPosition.x += Mathf.Round(Screen.width*.5f);
			matrixPosition.y += Mathf.Round(Screen.height*.5f);
		}
		
	}
	
	private string clickedButton;
	void OnGUI ()
	{
		// Compares against the cached previous values so the matrix is not rebuilt on every GUI
		// event.
		if(matrixAngle != previousAngle || matrixPosition != prevMatrixPosition) {
			quat.eulerAngles = new Vector3(0,0,matrixAngle);
			previousAngle = matrixAngle;
			matrix = Matrix4x4.TRS(matrixPosition,quat,Vector3.one);
			prevMatrixPosition = matrixPosition;
			// Gives the same matrix to the swipe control; the debug block maps mouse positions
			// through it.
			swipeCtrl.matrix = matrix;
		}
		GUI.matrix = matrix;	//apply image display matrix
		
		float texX = tweenObject.transform.localPosition.x;
		float texY = tweenObject.transform.localPosition.y;
		
		if(displayAll)
		{
			for(int i=0 ; i<img.Length ; i++)
			{
				// Slots are spaced two-thirds of a width apart, one slot per swipe step, and drawn at
				// half size. With width 200, slot i starts at 133.3*(i - smoothValue.x) and is 100x50.
				rect = new Rect(texX+(imgRect.width/1.5f)*i-swipeCtrl.smoothValue.x*(imgRect.width/1.5f),texY, imgRect.width/2f,imgRect.height/2f);
				GUI.DrawTexture(rect,img[i]);
				// An empty GUIStyle draws no button background, so the button acts as a click area
				// over the drawn texture.
				if(GUI.Button(rect,"sdad",new GUIStyle()))
				{
					
					clickedButton="Button"+i;
					
					checkClick();
					
				}
			}
		} else {	// display one texture at a time
			// diff is how far smoothValue.x lies past the nearest index: 2.3 gives index 2 and
			// diff 0.3. The current slot is shifted 0.3 widths left at alpha 0.7, the next slot is
			// drawn at alpha 0.3, and the previous slot is skipped because its alpha is -0.3.
			float diff = swipeCtrl.smoothValue.x-Mathf.Round(swipeCtrl.smoothValue.x);
			float x = imgRect.x-diff*imgRect.width;
			//display current texture
			if(Mathf.Round(swipeCtrl.smoothValue.x) >= 0 && Mathf.Round(swipeCtrl.smoothValue.x) < img.Length) {
				GUI.color = new Color(1,1,1,1-Mathf.Abs(diff));
				GUI.DrawTexture(new Rect(x,imgRect.y,imgRect.width,imgRect.height),img[(int)Mathf.Round(swipeCtrl.smoothValue.x)]);
			}
			//display previous texture
			GUI.color = new Color(1,1,1,-diff);
			if(GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x)-1 >= 0 && Mathf.Round(swipeCtrl.smoothValue.x)-1 < img.Length) {
				GUI.DrawTexture(new Rect(x-imgRect.width,imgRect.y,imgRect.width,imgRect.height),img[(int)Mathf.Round(swipeCtrl.smoothValue.x)-1]);
			}
			//display next texture
			GUI.color = new Color(1,1,1,diff);
			if(GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x)+1 < img.Length && Mathf.Round(swipeCtrl.smoothValue.x)+1 >= 0) {
				GUI.DrawTexture(new Rect(x+imgRect.width,imgRect.y,imgRect.width,imgRect.height),img[(int)Mathf.Round(swipeCtrl.smoothValue.x)+1]);
			}
			// Resets the tint so the dots and debug boxes draw opaque.
			GUI.color = new Color(1,1,1,1);
			
		}
		
		//display dots
		if(dot.Length > 0) {
			// Dots are centred on dotRelativeCenterPos: 30 dots 10 px wide start 150 px left of
			// it. dot[1] marks the rounded current index.
			for(int i=0 ; i<img.Length ; i++) {
				bool dotIsActive = false;
				if(i == Mathf.Round(swipeCtrl.smoothValue.x)) dotIsActive = true;
				
				if(!dotIsActive) {
					GUI.DrawTexture(new Rect(dotRelativeCenterPos.x-img.Length*dot[0].width*.5f+i*dot[0].width,Mathf.Round(dotRelativeCenterPos.y-dot[0].height*.5f),dot[0].width,dot[0].height),dot[0]);
				}else {
					GUI.DrawTexture(new Rect(Mathf.Round(dotRelativeCenterPos.x-img.Length*dot[0].width*.5f+i*dot[0].width),Mathf.Round(dotRelativeCenterPos.y-dot[0].height*.5f),dot[0].width,dot[0].height),dot[1]);
				}
			}
		}
		
		if(debug) {
			GUI.Box(new Rect(-2,-2,4,4),GUIContent.none,debugBoxStyle);		//marks the matrix's origin
			GUI.Box(imgRect,"imgRect with matrix",debugBoxStyle);
			GUI.Box(swipeCtrl.leftEdgeRectForClickSwitch,"<<",debugBoxStyle);
			GUI.Box(swipeCtrl.rightEdgeRectForClickSwitch,">>",debugBoxStyle);
			GUI.Box(swipeCtrl.activeArea,"activeArea",debugBoxStyle);
			// The mouse labels are placed in screen pixels, so the matrix is reset to identity;
			// OnGUI reassigns it next call.
			GUI.matrix = Matrix4x4.identity;
			GUI.Label(new Rect(Input.mousePosition.x+15,Screen.height-Input.mousePosition.y-15,200,100),"screen-mouse: "+Input.mousePosition.x+", "+Input.mousePosition.y+"\nscreen-touch + gui: "+Input.mousePosition.x+", "+(Screen.height-Input.mousePosition.y));
			// Converts the mouse position to centre-origin coordinates with y pointing up.
			Vector3 worldMousePosition = new Vector3(Input.mousePosition.x-Screen.width*.5f,Input.mousePosition.y-Screen.height*.5f,0);
			Vector3 matrixMousePosition = swipeCtrl.matrix.MultiplyPoint3x4(worldMousePosition);
			Vector2 matrixPositionOnScreenCenter = new Vector2(matrixMousePosition.x-Screen.width*.5f,matrixMousePosition.y-Screen.height*.5f);
			Vector2 matrixPositionOnScreenTopLeft = new Vector2(matrixMousePosition.x-Screen.width*.5f,(Screen.height-matrixMousePosition.y)-Screen.height*.5f);
			GUI.Label(new Rect(Input.mousePosition.x+15,Screen.height-Input.mousePosition.y+15,200,100),"matrix-mouse: "+Mathf.Round(matrixPositionOnScreenCenter.x)+", "+Mathf.Round(matrixPositionOnScreenCenter.y)+"\nmatrix-touch + gui: "+Mathf.Round(matrixPositionOnScreenTopLeft.x)+", "+Mathf.Round(matrixPositionOnScreenTopLeft.y));
		}
	}
	
	void checkClick()
	{
		// The static canClickable flag gates whether a click is reported.
		if(SwipeControlXY.canClickable==true)
		{
			print("Clicked On "+clickedButton);
			tex.text="Clicked On "+clickedButton;				
		}
		
	}
	public GUIText tex;
}
