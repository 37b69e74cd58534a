// Replacement for the SwipeControlXY swipe-input script (outside code that no registry serves),
// written from ImageDisplayXYHorizontal's use of it: a drag inside the active area (mapped through
// matrix) moves the value one step per pxDistBetweenValues, within 0..maxValue, and it settles on a
// whole value after release; a click on an edge rect steps it; smoothValue eases towards value.
using UnityEngine;

public class SwipeControlXY : MonoBehaviour
{
	/// <summary>
	/// False from the moment a press becomes a drag until the next press.
	/// </summary>
	public static bool canClickable = true;

	public Vector2 pxDistBetweenValues;
	public Vector2 maxValue;
	public Vector2 value;
	public Vector2 smoothValue;
	public Matrix4x4 matrix = Matrix4x4.identity;
	public Rect activeArea;
	public Rect leftEdgeRectForClickSwitch;
	public Rect rightEdgeRectForClickSwitch;
	public float edgeShare = 0.2f;
	public float dragThreshold = 5;
	public float smoothing = 10;

	bool pressed;
	Vector2 pressPoint;
	Vector2 pressValue;

	public void SetActiveArea(Rect area)
	{
		activeArea = area;
	}

	public void CalculateEdgeRectsFromActiveArea(Rect area)
	{
		float edge = area.width * edgeShare;
		leftEdgeRectForClickSwitch = new Rect(area.x, area.y, edge, area.height);
		rightEdgeRectForClickSwitch = new Rect(area.xMax - edge, area.y, edge, area.height);
	}

	public void Setup()
	{
		value = smoothValue = Vector2.zero;
		canClickable = true;
	}

	void Update()
	{
		Vector2 point = Input.GuiPoint(matrix);
		if (Input.GetMouseButtonDown(0) && activeArea.Contains(point))
		{
			pressed = true;
			pressPoint = point;
			pressValue = value;
			canClickable = true;
		}
		if (pressed)
		{
			if (Mathf.Abs(point.x - pressPoint.x) > dragThreshold || Mathf.Abs(point.y - pressPoint.y) > dragThreshold)
				canClickable = false;
			value.x = Step(pressValue.x, point.x - pressPoint.x, pxDistBetweenValues.x, maxValue.x);
			value.y = Step(pressValue.y, point.y - pressPoint.y, pxDistBetweenValues.y, maxValue.y);
		}
		if (pressed && Input.GetMouseButtonUp(0))
		{
			pressed = false;
			if (canClickable && leftEdgeRectForClickSwitch.Contains(point))
				value.x -= 1;
			else if (canClickable && rightEdgeRectForClickSwitch.Contains(point))
				value.x += 1;
			value.x = Mathf.Clamp(Mathf.Round(value.x), 0, maxValue.x);
			value.y = Mathf.Clamp(Mathf.Round(value.y), 0, maxValue.y);
		}
		smoothValue = Vector3.Lerp(smoothValue, value, smoothing * Time.deltaTime);
	}

	/// <summary>
	/// A drag to the left (negative) moves to higher values; an axis with no distance stays still.
	/// </summary>
	static float Step(float start, float dragged, float distance, float max)
	{
		return distance > 0 ? Mathf.Clamp(start - dragged / distance, 0, max) : start;
	}
}
