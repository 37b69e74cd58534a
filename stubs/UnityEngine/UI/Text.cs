// Stand-in for Unity UI's Text (Unity is a host that is not here): its text, no drawing.
namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		public string text;
		public int fontSize = 14;
	}
}
