using SimpleJson;

/// <summary>
/// A kingdom-versus-kingdom event between the player's kingdom and another (real ids); the player
/// may score alone ("solo") and with the alliance ("alliance"), each with its own points and prizes.
/// </summary>
public class KvKGameEvent : GameEvent
{
	public KvKGameEvent(JSONNode json) : base(json)
	{
		GameEventType = EventType.KVKEvent;
		MyKingdom = ConvertJson.ToInt32(json.GetValue("myKingdom"));
		OtherKingdom = ConvertJson.ToInt32(json.GetValue("otherKingdom"));
		SoloDetails = Side(json.GetValue("solo") as JSONNode);
		AllianceDetails = Side(json.GetValue("alliance") as JSONNode);
		SoloParticipation = SoloDetails != null;
		AllianceParticipation = AllianceDetails != null;
	}

	public int MyKingdom { get; set; }

	public int OtherKingdom { get; set; }

	public GameEventComponent SoloDetails { get; set; }

	public GameEventComponent AllianceDetails { get; set; }

	public bool SoloParticipation { get; set; }

	public bool AllianceParticipation { get; set; }

	public override void ResetPoints()
	{
		if (SoloDetails != null)
			SoloDetails.Points = 0;
		if (AllianceDetails != null)
			AllianceDetails.Points = 0;
	}

	private static GameEventComponent Side(JSONNode json)
	{
		if (json == null)
			return null;
		GameEventComponent details = new GameEventComponent(json);
		details.AddRewards("prizes");
		details.AddTopPrizes("prizesTop100");
		return details;
	}
}
