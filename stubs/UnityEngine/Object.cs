// Stand-in for Unity's UnityEngine.Object (Unity is a host that is not here): a name, the engine's
// null test (false once destroyed), cloning and scene search.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Clones the object's GameObject with its components and children; references inside the
		/// clone point at the cloned parts, as in Unity. A prefab's clone is active.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			Component part = original as Component;
			GameObject source = part ? part.gameObject : original as GameObject;
			var clones = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, clones);
			copy.name = source.name + "(Clone)";
			// An inactive prefab root still gives an active clone here; in Unity the instance
			// keeps the original's inactive state.
			copy.active = source.active || source.isPrefab;
			foreach (Component c in clones.Values.OfType<Component>())
			{
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(c);
						if (value is Object reference && clones.ContainsKey(reference))
						{
							field.SetValue(c, clones[reference]);
						}
						else if (value is Object[] references)
						{
							Object[] remapped = (Object[])references.Clone();
							for (int i = 0; i < remapped.Length; i++)
							{
								if (!ReferenceEquals(remapped[i], null) && clones.ContainsKey(remapped[i]))
									remapped[i] = clones[remapped[i]];
							}
							field.SetValue(c, remapped);
						}
					}
				}
			}
			if (copy.activeInHierarchy)
				Host.Activation(copy, true);
			return (T)clones[original];
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> clones)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			clones[source] = copy;
			clones[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone copies every field, private and unserialized ones too, and
				// leaves lists and non-Object arrays shared with the original; Unity's Instantiate
				// copies only serialized fields, each clone getting its own lists and arrays.
				var part = (Component)c.MemberwiseClone();
				if (part is MonoBehaviour behaviour)
					behaviour.awoken = behaviour.started = false;
				part.Attach(copy);
				clones[c] = part;
			}
			foreach (Transform child in source.transform)
				Clone(child.gameObject, clones).transform.SetParent(copy.transform, false);
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type, bool includeInactive = false)
		{
			return GameObject.all.Where(g => includeInactive ? !g.destroyed && !g.isPrefab : g.activeInHierarchy)
				.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}
}
