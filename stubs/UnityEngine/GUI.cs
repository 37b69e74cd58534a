// Stand-in for Unity's immediate-mode GUI (Unity is a host that is not here): draws nothing but
// records each texture drawn in the frame; a button answers that frame's click through the matrix.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public class Drawn
		{
			public Texture2D texture;
			public Rect rect;
			public Color color;
			public Matrix4x4 matrix;
		}

		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			drawn.Add(new Drawn { texture = image, rect = position, color = color, matrix = matrix });
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(Input.GuiPoint(matrix));
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
		}

		public static void Box(Rect position, GUIContent content, GUIStyle style)
		{
		}

		public static void Label(Rect position, string text)
		{
		}
	}
}
