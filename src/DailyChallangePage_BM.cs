/*
 * Holds a single static flag, isDailyChalLevelPlaying, and no instance members.
 */
using UnityEngine;

public class DailyChallangePage_BM : MonoBehaviour
{
	public static bool isDailyChalLevelPlaying;
}
