// Stand-in for Unity's Collider2D (Unity is a host that is not here): no physics; the host delivers
// its trigger messages.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}
}
