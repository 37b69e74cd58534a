// Stand-in for Unity's Matrix4x4 (Unity is a host that is not here): row-major 4 x 4 matrices.
namespace UnityEngine
{
	/// <summary>
	/// There is no == operator here, while Unity's Matrix4x4 can be compared with ==.
	/// </summary>
	public struct Matrix4x4
	{
		readonly float[] m;

		Matrix4x4(float[] values)
		{
			m = values;
		}

		/// <summary>
		/// The indexer is read-only in this stub, while Unity's can also be set.
		/// </summary>
		public float this[int row, int column]
		{
			get { return m == null ? 0 : m[row * 4 + column]; }
		}

		public static Matrix4x4 identity
		{
			get { return new Matrix4x4(new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }); }
		}

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 x = q * new Vector3(s.x, 0, 0), y = q * new Vector3(0, s.y, 0), z = q * new Vector3(0, 0, s.z);
			return new Matrix4x4(new float[] { x.x, y.x, z.x, pos.x, x.y, y.y, z.y, pos.y, x.z, y.z, z.z, pos.z, 0, 0, 0, 1 });
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			var r = new float[16];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++)
						r[i * 4 + j] += a[i, k] * b[k, j];
			return new Matrix4x4(r);
		}

		public Vector3 MultiplyPoint3x4(Vector3 p)
		{
			return new Vector3(
				this[0, 0] * p.x + this[0, 1] * p.y + this[0, 2] * p.z + this[0, 3],
				this[1, 0] * p.x + this[1, 1] * p.y + this[1, 2] * p.z + this[1, 3],
				this[2, 0] * p.x + this[2, 1] * p.y + this[2, 2] * p.z + this[2, 3]);
		}

		/// <summary>
		/// Gauss-Jordan inverse; a singular matrix gives zero, as in Unity.
		/// </summary>
		public Matrix4x4 inverse
		{
			get
			{
				var a = new float[16];
				var r = identity.m;
				for (int i = 0; i < 16; i++)
					a[i] = this[i / 4, i % 4];
				for (int col = 0; col < 4; col++)
				{
					int pivot = col;
					for (int row = col + 1; row < 4; row++)
						if (Mathf.Abs(a[row * 4 + col]) > Mathf.Abs(a[pivot * 4 + col]))
							pivot = row;
					if (Mathf.Abs(a[pivot * 4 + col]) < 1e-8f)
						return new Matrix4x4(new float[16]);
					for (int k = 0; k < 4; k++)
					{
						(a[col * 4 + k], a[pivot * 4 + k]) = (a[pivot * 4 + k], a[col * 4 + k]);
						(r[col * 4 + k], r[pivot * 4 + k]) = (r[pivot * 4 + k], r[col * 4 + k]);
					}
					float d = a[col * 4 + col];
					for (int k = 0; k < 4; k++)
					{
						a[col * 4 + k] /= d;
						r[col * 4 + k] /= d;
					}
					for (int row = 0; row < 4; row++)
					{
						float f = a[row * 4 + col];
						if (row == col || f == 0)
							continue;
						for (int k = 0; k < 4; k++)
						{
							a[row * 4 + k] -= f * a[col * 4 + k];
							r[row * 4 + k] -= f * r[col * 4 + k];
						}
					}
				}
				return new Matrix4x4(r);
			}
		}
	}
}
