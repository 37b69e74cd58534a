// Stand-in for Unity's Scene (Unity is a host that is not here): its name.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}
}
