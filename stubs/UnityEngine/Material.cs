// Stand-in for Unity's Material (Unity is a host that is not here): its render queue only.
namespace UnityEngine
{
	public class Material : Object
	{
		public int renderQueue = 2000;
	}
}
