// The host's driver (Unity is a host that is not here): runs frames of the loaded objects (Start,
// FixedUpdate, Update, due Invokes and coroutines, tweens, LateUpdate, OnGUI), sets a frame's input,
// and unloads everything between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		static readonly List<Pending> pending = new List<Pending>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// A fresh start of the engine: no objects, empty PlayerPrefs, the clock at zero, a
		/// 1280 x 720 screen in the editor.
		/// </summary>
		public static void Reset()
		{
			Unload();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			Input.mousePosition = Vector3.zero;
			Screen.width = 1280;
			Screen.height = 720;
			Application.platform = RuntimePlatform.WindowsEditor;
			Application.openedURL = null;
			SceneManager.LoadScene("");
			Analytics.Analytics.events.Clear();
			Debug.console.Clear();
		}

		/// <summary>
		/// Unloads the scene's objects (OnDisable first), as a scene load does; saved data stays.
		/// </summary>
		public static void Unload()
		{
			foreach (GameObject root in GameObject.all.Where(g => !g.transform.parent && g.activeInHierarchy).ToList())
			{
				try
				{
					Activation(root, false);
				}
				catch (Exception e)
				{
					Debug.LogError(e);
				}
			}
			foreach (GameObject g in GameObject.all)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			GameObject.all.Clear();
			pending.Clear();
			iTween.Clear();
			Input.down = Input.up = false;
			GUI.drawn.Clear();
		}

		/// <summary>
		/// Marks an object as a prefab asset: it never runs, and Instantiate gives active clones.
		/// </summary>
		public static GameObject Prefab(GameObject asset)
		{
			asset.isPrefab = true;
			return asset;
		}

		public static void Frame(int count = 1, float seconds = 1 / 60f)
		{
			for (int n = 0; n < count; n++)
			{
				Time.deltaTime = seconds * Time.timeScale;
				Time.time += Time.deltaTime;
				foreach (MonoBehaviour b in Live().Where(b => !b.started))
				{
					b.started = true;
					Call(b, "Start");
				}
				if (Time.timeScale > 0)
					Each("FixedUpdate");
				Each("Update");
				foreach (Pending p in pending.Where(p => p.due <= Time.time).ToList())
				{
					if (p.routine == null)
					{
						pending.Remove(p);
						if (p.owner)
							Call(p.owner, p.method);
					}
					else if (!p.owner || !p.owner.gameObject.activeInHierarchy)
						pending.Remove(p);
					else
						Step(p);
				}
				iTween.Step();
				Each("LateUpdate");
				GUI.drawn.Clear();
				foreach (MonoBehaviour b in Live())
				{
					GUI.matrix = Matrix4x4.identity;
					GUI.color = Color.white;
					Call(b, "OnGUI");
				}
				Input.down = Input.up = false;
			}
		}

		/// <summary>
		/// Runs one frame with the mouse at position (screen pixels from the bottom left), pressed
		/// or released in that frame.
		/// </summary>
		public static void Mouse(Vector3 position, bool down = false, bool up = false)
		{
			Input.mousePosition = position;
			Input.down = down;
			Input.up = up;
			Frame();
		}

		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in Live())
				Call(b, "OnApplicationPause", paused);
		}

		static List<MonoBehaviour> Live()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Live())
			{
				if (b.gameObject.activeInHierarchy)
					Call(b, message);
			}
		}

		internal static void Activation(GameObject target, bool enable)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
			{
				if (enable)
					Wake(b);
				else
					Call(b, "OnDisable");
			}
			foreach (Transform child in target.transform)
			{
				if (child.gameObject.activeSelf)
					Activation(child.gameObject, enable);
			}
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			Call(b, "OnEnable");
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			pending.Add(new Pending { owner = owner, method = method, due = Time.time + delay });
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var p = new Pending { owner = owner, routine = routine };
			pending.Add(p);
			Step(p);
		}

		static void Step(Pending p)
		{
			if (!p.routine.MoveNext())
				pending.Remove(p);
			else
				p.due = Time.time + (p.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		/// <summary>
		/// Sends a message to one script: the method of that name, public or not, with the argument
		/// when it takes one. An exception in the script reaches the caller.
		/// </summary>
		internal static void Call(MonoBehaviour target, string method, object argument = null)
		{
			var key = (target.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo found))
			{
				for (Type t = target.GetType(); found == null && t != typeof(MonoBehaviour); t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
				methods[key] = found;
			}
			if (found == null)
				return;
			try
			{
				object result = found.Invoke(target, found.GetParameters().Length == 1 ? new[] { argument } : null);
				if (result is IEnumerator routine)
					StartCoroutine(target, routine);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
