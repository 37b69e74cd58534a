// Stand-in for Unity's Mathf (Unity is a host that is not here). Round goes to the even number at
// .5, as Unity's does.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01(float value)
		{
			return Clamp(value, 0f, 1f);
		}

		public static float Round(float f)
		{
			return MathF.Round(f);
		}

		public static int RoundToInt(float f)
		{
			return (int)MathF.Round(f);
		}
	}
}
