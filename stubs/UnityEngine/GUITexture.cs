// Stand-in for Unity's GUITexture (Unity is a host that is not here): its pixel rect, no drawing.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}
}
