// Stand-in for Unity's AudioClip (Unity is a host that is not here): an asset with a name only.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
