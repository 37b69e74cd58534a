using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch of the game: a reset engine (no objects, empty PlayerPrefs)
/// and the game's static values as they were at the first launch.
/// </summary>
public abstract class GameTest
{
	static readonly List<(FieldInfo field, object value)> firstValues = typeof(GameController).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters && (t.Namespace == null || !t.Namespace.StartsWith("UnityEngine")))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral)
		.Select(f => (f, Copy(f.GetValue(null))))
		.ToList();

	protected GameTest()
	{
		Host.Reset();
		foreach (var (field, value) in firstValues)
		{
			if (!field.IsInitOnly)
				field.SetValue(null, Copy(value));
			else if (field.GetValue(null) is IList list && !list.IsFixedSize)
				list.Clear();
		}
	}

	static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value is ICollection ? Activator.CreateInstance(value.GetType()) : value;
	}

	protected static void Finish(string body = "BikeCollisionBody")
	{
		GameObject.Find("Finish").SendMessage("OnTriggerEnter2D", Scenes.Add<Collider2D>(body));
	}
}
