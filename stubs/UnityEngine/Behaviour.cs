// Stand-in for Unity's Behaviour (Unity is a host that is not here).
namespace UnityEngine
{
	public class Behaviour : Component
	{
	}
}
