// Stand-in for Unity's AudioSource (Unity is a host that is not here): what it was told to play,
// no sound.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void PlayDelayed(float delay)
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
