// Stand-in for the native share library (a share service that is not rebuilt): records each share
// in asked as title, then text.
using System.Collections.Generic;
using UnityEngine;

public class CaltaVoLibHandler : MonoBehaviour
{
	public static CaltaVoLibHandler Instance;

	public readonly List<string> asked = new List<string>();

	void Awake()
	{
		Instance = this;
	}

	public void FBShare(string title, string text)
	{
		asked.Add(title + "|" + text);
	}
}
