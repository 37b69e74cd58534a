// Stand-in for Unity UI's Graphic (Unity is a host that is not here): a colour, no drawing.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}
}
