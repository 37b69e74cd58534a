// Stand-in for Unity's GUIStyle (Unity is a host that is not here): no look.
namespace UnityEngine
{
	[System.Serializable]
	public class GUIStyle
	{
	}
}
