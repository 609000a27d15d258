/// <summary>
/// What a rewarded video is watched for.
/// </summary>
public enum VideoAdType
{
	SpeedUp,
	DailyReward
}
