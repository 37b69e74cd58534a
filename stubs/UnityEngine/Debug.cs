// Stand-in for Unity's Debug (Unity is a host that is not here): the console is a list the host
// keeps.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static readonly List<string> console = new List<string>();

		public static void Log(object message)
		{
			console.Add(message + "");
		}

		public static void LogError(object message)
		{
			console.Add("Error: " + message);
		}
	}
}
