// Stand-in for Unity's Renderer (Unity is a host that is not here): its materials, no drawing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material[] sharedMaterials;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
		}
	}
}
