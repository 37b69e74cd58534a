// Stand-in for Unity's GameObject (Unity is a host that is not here): components, activation with
// its messages, lookup by name and SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool isPrefab;

		public string tag = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			all.Add(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !isPrefab && !destroyed && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Sends OnEnable (after Awake the first time) or OnDisable through the hierarchy whose
		/// active state changes.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Host.Activation(this, !was);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			var part = (Component)Activator.CreateInstance(componentType);
			Fill(part, 0);
			part.Attach(this);
			if (activeInHierarchy && part is MonoBehaviour behaviour)
				Host.Wake(behaviour);
			return part;
		}

		/// <summary>
		/// What Unity's serializer does on load: null public arrays become empty, null strings
		/// become "", and entries and fields of the game's [Serializable] classes get instances.
		/// </summary>
		static void Fill(object target, int depth)
		{
			foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type type = field.FieldType;
				object value = field.GetValue(target);
				if (type == typeof(string) && value == null)
				{
					field.SetValue(target, "");
				}
				else if (type.IsArray)
				{
					var array = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
					for (int i = 0; i < array.Length && Serialized(type.GetElementType()) && depth < 3; i++)
						array.SetValue(array.GetValue(i) ?? Fresh(type.GetElementType(), depth), i);
					field.SetValue(target, array);
				}
				else if (value == null && Serialized(type) && depth < 3)
				{
					field.SetValue(target, Fresh(type, depth));
				}
			}
		}

		static bool Serialized(Type type)
		{
			return type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly == typeof(Object).Assembly && !typeof(Object).IsAssignableFrom(type);
		}

		static object Fresh(Type type, int depth)
		{
			object value = Activator.CreateInstance(type);
			Fill(value, depth + 1);
			return value;
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Host.Call(behaviour, methodName, value);
		}
	}
}
