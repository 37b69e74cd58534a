// Stand-in for Unity's MonoBehaviour (Unity is a host that is not here): scripts whose messages
// the host sends, with Invoke by name and coroutines on the host's clock.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.Invoke(this, methodName, time);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
