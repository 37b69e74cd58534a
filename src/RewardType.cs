/// <summary>
/// What a rewarded video pays out.
/// </summary>
public enum RewardType
{
	Coins,
	Unlock,
	WatchToResume,
	DoubleReward
}
