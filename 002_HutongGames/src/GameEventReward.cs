using SimpleJson;

/// <summary>
/// A prize tier of an event: the points that reach it and the items it gives.
/// </summary>
public class GameEventReward
{
	public GameEventReward(JSONNode json)
	{
		PointsNeeded = ConvertJson.ToInt32(json.GetValue("pointsNeeded"));
		Items = json.GetValue("items") as JSONArray;
	}

	public int PointsNeeded { get; set; }

	public JSONArray Items { get; set; }
}
