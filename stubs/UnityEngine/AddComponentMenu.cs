// Stand-in for Unity's AddComponentMenu attribute (Unity is a host that is not here).
namespace UnityEngine
{
	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
