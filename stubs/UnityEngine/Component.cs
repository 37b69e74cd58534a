// Stand-in for Unity's Component (Unity is a host that is not here): a part of one GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; private set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		internal void Attach(GameObject owner)
		{
			gameObject = owner;
			owner.components.Add(this);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}
}
