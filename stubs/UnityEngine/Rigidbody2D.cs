// Stand-in for Unity's Rigidbody2D (Unity is a host that is not here): no physics.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}
}
