using UnityEngine;

/// <summary>
/// Sets a shader render queue on Start, optionally including material
/// children.
/// </summary>
[AddComponentMenu("Effects/SetRenderQueue")]
[RequireComponent(typeof(Renderer))]
public class SetRenderQueue : MonoBehaviour
{
	/// <summary>
	/// The shader's render queue.
	/// </summary>
	public int queue = 1;

	/// <summary>
	/// Render queues of the child materials, one per material in order.
	/// </summary>
	public int[] queues;

	/// <summary>
	/// Stops if queues is null, so even queue is not applied unless the array is assigned.
	/// </summary>
	protected void Start()
	{
		if (!GetComponent<Renderer>() || !GetComponent<Renderer>().sharedMaterial || queues == null)
			return;

		GetComponent<Renderer>().sharedMaterial.renderQueue = queue;

		// Stops at the shorter array; queues[0] overrides queue, since sharedMaterial is the first
		// shared material.
		for (int i = 0; i < queues.Length && i < GetComponent<Renderer>().sharedMaterials.Length; ++i)
			GetComponent<Renderer>().sharedMaterials [i].renderQueue = queues [i];
	}
}
