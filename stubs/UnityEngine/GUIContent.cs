// Stand-in for Unity's GUIContent (Unity is a host that is not here).
namespace UnityEngine
{
	public class GUIContent
	{
		public static readonly GUIContent none = new GUIContent();
	}
}
