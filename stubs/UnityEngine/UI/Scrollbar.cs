// Stand-in for Unity UI's Scrollbar (Unity is a host that is not here): its value.
namespace UnityEngine.UI
{
	public class Scrollbar : Behaviour
	{
		public float value;
	}
}
