using SimpleJson;

/// <summary>
/// A prize tier of an event, reached at its points.
/// </summary>
public class GameEventReward
{
	public int PointsNeeded { get; set; }

	public GameEventReward(JSONNode json)
	{
		PointsNeeded = ConvertJson.ToInt32(json.GetValue("pointsNeeded"));
	}
}
