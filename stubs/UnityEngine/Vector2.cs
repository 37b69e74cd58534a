// Stand-in for Unity's Vector2 (Unity is a host that is not here).
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get { return new Vector2(0, 0); }
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static bool operator ==(Vector2 a, Vector2 b)
		{
			return (Vector3)a == (Vector3)b;
		}

		public static bool operator !=(Vector2 a, Vector2 b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Equals is tolerant here, within 1e-5 through Vector3's ==. Unity's Vector2.Equals
		/// compares x and y exactly.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is Vector2 v && this == v;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ y.GetHashCode() << 2;
		}
	}
}
