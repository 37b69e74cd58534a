/*
 * Keeps the end particle effect objects; Awake publishes this object as instance.
 */
using UnityEngine;

public class GameEffectsControler : MonoBehaviour
{
	public static GameEffectsControler instance;

	public GameObject[] EndParticleEffects;

	void Awake()
	{
		instance = this;
	}
}
