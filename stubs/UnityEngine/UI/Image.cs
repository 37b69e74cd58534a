// Stand-in for Unity UI's Image (Unity is a host that is not here): its sprites, no drawing.
namespace UnityEngine.UI
{
	public class Image : Graphic
	{
		public Sprite sprite;
		public Sprite overrideSprite;
	}
}
