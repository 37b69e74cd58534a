using UnityEngine;

public class SmoothFollow2 : MonoBehaviour {
	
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
			// TransformPoint uses the target's own axes. The camera sits `height` above the target
			// and `distance` behind it along its local z, or in front when followBehind is false.
			wantedPosition = target.TransformPoint (0, height, -distance);
		}
		else
		{
			wantedPosition = target.TransformPoint (0, height, distance);
		}
		// Damp the position smoothly
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
		
		if (smoothRotation)
		{
			// Work out the rotation we need in order to point the camera from where it is to the target
			Quaternion wantedRotation = Quaternion.LookRotation (target.position - transform.position,Vector3.up);
			// Damp the rotation smoothly
			transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else
		{
			// Look at the target straight on
            transform.LookAt(target, target.up);
		}
		 
	}
}
