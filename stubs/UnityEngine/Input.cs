// Stand-in for Unity's Input (Unity is a host that is not here): the mouse of the current frame,
// set by the host.
namespace UnityEngine
{
	public static class Input
	{
		internal static bool down;
		internal static bool up;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}

		/// <summary>
		/// The mouse in GUI coordinates (y down from the top) mapped back through a GUI matrix.
		/// </summary>
		internal static Vector2 GuiPoint(Matrix4x4 matrix)
		{
			return matrix.inverse.MultiplyPoint3x4(new Vector3(mousePosition.x, Screen.height - mousePosition.y, 0));
		}
	}
}
