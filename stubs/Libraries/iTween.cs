// Replacement for the iTween tweening library (outside code that no registry serves), written from
// the calls in src/: a tween moves its value linearly over "time" after "delay" on the host's
// clock; a From tween starts at the given value and ends at the current one. Keys match in any case.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween
{
	public enum EaseType
	{
		linear,
		easeOutBack,
		easeInBack
	}

	class Tween
	{
		public GameObject target;
		public string kind;
		public float delay;
		public float time;
		public float elapsed;
		public Func<Action<float>> begin;
		public Action<float> apply;
	}

	static readonly List<Tween> running = new List<Tween>();

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		bool local = args["isLocal"] is bool b && b;
		Launch(target, "move", args, () =>
		{
			Vector3 from = local ? target.transform.localPosition : target.transform.position;
			Vector3 to = Destination(args, from);
			return t =>
			{
				if (local)
					target.transform.localPosition = Vector3.Lerp(from, to, t);
				else
					target.transform.position = Vector3.Lerp(from, to, t);
			};
		});
	}

	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 to = target.transform.position;
		Vector3 from = Destination(args, to);
		target.transform.position = from;
		Launch(target, "move", args, () => t => target.transform.position = Vector3.Lerp(from, to, t));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args, () =>
		{
			Vector3 from = target.transform.localScale;
			return t => target.transform.localScale = Vector3.Lerp(from, (Vector3)args["scale"], t);
		});
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 to = target.transform.localScale;
		Vector3 from = (Vector3)args["scale"];
		target.transform.localScale = from;
		Launch(target, "scale", args, () => t => target.transform.localScale = Vector3.Lerp(from, to, t));
	}

	/// <summary>
	/// Fades the alpha of the object's SpriteRenderer or UI graphic from "a" back to its current
	/// value.
	/// </summary>
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
		Graphic graphic = target.GetComponent<Graphic>();
		if (!sprite && !graphic)
			return;
		float to = sprite ? sprite.color.a : graphic.color.a;
		float from = Number(args, "a", 0);
		Action<float> apply = t =>
		{
			Color c = sprite ? sprite.color : graphic.color;
			c.a = from + (to - from) * t;
			if (sprite)
				sprite.color = c;
			else
				graphic.color = c;
		};
		apply(0);
		Launch(target, "color", args, () => apply);
	}

	static Vector3 Destination(Hashtable args, Vector3 current)
	{
		if (args.ContainsKey("position"))
			return (Vector3)args["position"];
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	/// <summary>
	/// A new tween replaces a running one of the same kind on the same object.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args, Func<Action<float>> begin)
	{
		running.RemoveAll(t => t.target == target && t.kind == kind);
		running.Add(new Tween { target = target, kind = kind, delay = Number(args, "delay", 0), time = Number(args, "time", 1), begin = begin });
	}

	/// <summary>
	/// Advances the tweens of active objects by the frame's scaled time; the host calls it once a
	/// frame.
	/// </summary>
	internal static void Step()
	{
		foreach (Tween t in running.ToArray())
		{
			if (!t.target)
			{
				running.Remove(t);
				continue;
			}
			if (!t.target.activeInHierarchy)
				continue;
			t.elapsed += Time.deltaTime;
			if (t.elapsed < t.delay)
				continue;
			if (t.apply == null)
				t.apply = t.begin();
			float progress = t.time > 0 ? Mathf.Clamp01((t.elapsed - t.delay) / t.time) : 1;
			t.apply(progress);
			if (progress >= 1)
				running.Remove(t);
		}
	}

	internal static void Clear()
	{
		running.Clear();
	}
}
