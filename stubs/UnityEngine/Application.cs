// Stand-in for Unity's Application (Unity is a host that is not here): OpenURL remembers the
// address and opens nothing; product name and platform are the host's settings.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		public static string productName = "Bike Game";
		public static RuntimePlatform platform;

		public static string openedURL { get; internal set; }

		public static string loadedLevelName
		{
			get { return SceneManager.GetActiveScene().name; }
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}
	}
}
