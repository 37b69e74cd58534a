/*
 * Each frame, moves this object toward a point offset along the target's local x axis and raised
 * by height, with a frame-rate-scaled Lerp; rotation is left unchanged.
 */
using UnityEngine;

public class SmoothFollow_2 : MonoBehaviour {
	
	public Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	
	void Update () {
		Vector3 wantedPosition;
		if(followBehind)
		{
			wantedPosition = target.TransformPoint(-distance, height, 0);
		}
		else
		{
			wantedPosition = target.TransformPoint(distance, height, 0);
		}
		// Damp the position smoothly
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime  *damping);
	}
}
