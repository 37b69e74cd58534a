using UnityEngine;

/// <summary>
/// Plays the game's clips on its sources: background music, effects (source 1), the rider
/// (source 3) and the bike's engine.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager obj;

	public AudioSource bgmSource;
	public AudioSource source1;
	public AudioSource source3;
	public AudioSource bikeSource;
	public AudioClip[] source1Clips;
	public AudioClip[] source3Clips;

	void Awake()
	{
		obj = this;
	}

	public void StopBgM()
	{
		bgmSource.Stop();
	}

	public void PlaySource1Clip(int clip, float delay = 0)
	{
		Play(source1, source1Clips[clip], delay);
	}

	public void PlaySource3Clip(int clip, float delay, string label)
	{
		Play(source3, source3Clips[clip], delay);
	}

	public void stopBikeSound()
	{
		bikeSource.Stop();
	}

	static void Play(AudioSource source, AudioClip clip, float delay)
	{
		source.clip = clip;
		source.PlayDelayed(delay);
	}
}
