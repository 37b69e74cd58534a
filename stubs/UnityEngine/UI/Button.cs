// Stand-in for Unity UI's Button (Unity is a host that is not here): whether it takes clicks, and
// the image it shows.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image;
	}
}
