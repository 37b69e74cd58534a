// Stand-in for Unity's Texture2D (Unity is a host that is not here): a size, no pixels.
namespace UnityEngine
{
	public class Texture2D : Object
	{
		public readonly int width;
		public readonly int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
