// Stand-in for Unity's Sprite (Unity is a host that is not here): an asset with a name only.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
