// Stand-in for Unity's GUIText (Unity is a host that is not here): its text, no drawing.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text;
	}
}
