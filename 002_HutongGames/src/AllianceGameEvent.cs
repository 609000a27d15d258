using SimpleJson;

/// <summary>
/// An event the alliance scores together: one set of points, prize tiers and top-alliance prizes.
/// </summary>
public class AllianceGameEvent : GameEvent
{
	public AllianceGameEvent(JSONNode json) : base(json)
	{
		GameEventType = EventType.AllianceEvent;
		Details = new GameEventComponent(json);
		Details.AddRewards("prizes");
		Details.AddTopPrizes("prizesTop100");
	}

	public GameEventComponent Details { get; set; }

	public override void ResetPoints()
	{
		Details.Points = 0;
	}
}
