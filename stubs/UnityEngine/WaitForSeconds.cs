// Stand-in for Unity's WaitForSeconds (Unity is a host that is not here).
namespace UnityEngine
{
	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
