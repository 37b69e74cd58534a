// Stand-in for Unity Analytics (an analytics service, not rebuilt): records each custom event.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static readonly List<string> events = new List<string>();

		public static void CustomEvent(string customEventName)
		{
			events.Add(customEventName);
		}
	}
}
