// Stand-in for Unity's Random (Unity is a host that is not here).
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// An int from min up to but not including max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}
	}
}
