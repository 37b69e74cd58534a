// Stand-in for Unity's Header attribute (Unity is a host that is not here): an inspector label.
namespace UnityEngine
{
	public class HeaderAttribute : System.Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}
}
