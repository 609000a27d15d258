using System;
using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// An event read from the server: its title, difficulty, dates, the kind of action that scores
/// ("train", "kill", ...) and the points each action gives.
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

	private string scoreType;

	protected GameEvent(JSONNode json)
	{
		Title = ConvertJson.ToString(json.GetValue("title"));
		DifficultyTitle = ConvertJson.ToString(json.GetValue("difficultyTitle"));
		StartDate = Utils.GetDateValue(json.GetValue("startAt")).GetValueOrDefault();
		FinishDate = Utils.GetDateValue(json.GetValue("finishAt")).GetValueOrDefault();
		scoreType = ConvertJson.ToString(json.GetValue("type"));
		Requirements = new Dictionary<string, int>();
		JSONNode points = json.GetValue("howToEarnPoints") as JSONNode;
		if (points != null)
		{
			foreach (KeyValuePair<string, JSONNode> point in points.NodesWithKeys)
			{
				Requirements.Add(point.Key, ConvertJson.ToInt32(point.Value));
			}
		}
	}

	public string Title { get; set; }

	public string DifficultyTitle { get; set; }

	public DateTime StartDate { get; set; }

	public DateTime FinishDate { get; set; }

	public EventType GameEventType { get; set; }

	/// <summary>
	/// Points per action, keyed by the action ("trainTier1", "killTier2", ...).
	/// </summary>
	public Dictionary<string, int> Requirements { get; set; }

	public bool IsKillEvent()
	{
		return scoreType == "kill";
	}

	public abstract void ResetPoints();

	/// <summary>
	/// The server's event of its "kind", an EventType name.
	/// </summary>
	public static GameEvent Read(JSONNode json)
	{
		switch ((EventType)Enum.Parse(typeof(EventType), ConvertJson.ToString(json.GetValue("kind"))))
		{
			case EventType.AllianceEvent:
				return new AllianceGameEvent(json);
			case EventType.KVKEvent:
				return new KvKGameEvent(json);
			case EventType.WorldDomination:
				return new WorldDominationEvent(json);
			default:
				return new UserGameEvent(json);
		}
	}
}
