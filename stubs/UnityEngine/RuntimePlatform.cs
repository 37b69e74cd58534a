// Stand-in for Unity's RuntimePlatform (Unity is a host that is not here).
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}
}
