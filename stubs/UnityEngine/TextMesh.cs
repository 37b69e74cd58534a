// Stand-in for Unity's TextMesh (Unity is a host that is not here): its text, no drawing.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}
}
