// Stand-in for Unity's SpriteRenderer (Unity is a host that is not here): sprite and colour, no
// drawing.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
