using SimpleJson;

/// <summary>
/// An event the player scores alone: one set of points, prize tiers and top-100 prizes.
/// </summary>
public class UserGameEvent : GameEvent
{
	public UserGameEvent(JSONNode json) : base(json)
	{
		GameEventType = EventType.UserEvent;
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
