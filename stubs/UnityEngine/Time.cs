// Stand-in for Unity's Time (Unity is a host that is not here): the host's clock, scaled by
// timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }
	}
}
