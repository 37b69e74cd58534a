// Stand-in for Unity's SceneManager (Unity is a host that is not here): LoadScene records the
// scene asked for; no scene file exists, so nothing is loaded.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static Scene active;

		public static void LoadScene(string sceneName)
		{
			active = new Scene { name = sceneName };
		}

		public static Scene GetActiveScene()
		{
			return active;
		}
	}
}
