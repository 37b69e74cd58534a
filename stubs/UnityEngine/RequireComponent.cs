// Stand-in for Unity's RequireComponent attribute (Unity is a host that is not here).
namespace UnityEngine
{
	public class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type requiredComponent)
		{
		}
	}
}
