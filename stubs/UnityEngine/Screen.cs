// Stand-in for Unity's Screen (Unity is a host that is not here): the size the host sets.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}
}
