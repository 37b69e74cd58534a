// Stand-in for Unity's Resources (Unity is a host that is not here): loads a PNG from the
// Resources folder beside the build output as a Texture2D of its size.
using System;
using System.Buffers.Binary;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = Path.GetFileName(path) };
		}
	}
}
