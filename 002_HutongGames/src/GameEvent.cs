using System;
using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// A game event read from the server: its kind, start and points table.
/// </summary>
public abstract class GameEvent
{
	public enum EventType
	{
		UserEvent,
		AllianceEvent,
		KVKEvent,
		WorldDomination
	}

	public EventType GameEventType { get; set; }

	public DateTime StartDate { get; set; }

	/// <summary>
	/// Points earned per action, by action key.
	/// </summary>
	public Dictionary<string, int> Requirements { get; set; } = new Dictionary<string, int>();

	protected GameEvent(JSONNode json)
	{
		StartDate = Utils.GetDateValue(json.GetValue("startAt")) ?? DateTime.MinValue;
		JSONNode points = json.GetValue("howToEarnPoints") as JSONNode;
		if (points != null)
		{
			foreach (KeyValuePair<string, JSONNode> pair in points.NodesWithKeys)
				Requirements[pair.Key] = ConvertJson.ToInt32(pair.Value);
		}
	}

	public abstract void ResetPoints();
}
