using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// One scoring side of an event (the player's, the alliance's): its points, the prize tiers, the
/// winners' prizes and the top-100 prize tables, read from the event's JSON on demand.
/// </summary>
public class GameEventComponent
{
	private JSONNode json;

	public GameEventComponent(JSONNode json)
	{
		this.json = json;
		Points = ConvertJson.ToInt32(json.GetValue("points"));
		Rewards = new List<GameEventReward>();
		aditionalRewards = new List<GameEventPrizeWinnersWD>();
		TopPrizes = new Dictionary<string, JSONArray>();
		TopPrizesSecondary = new Dictionary<string, JSONArray>();
	}

	public int Points { get; set; }

	/// <summary>
	/// The prize tiers in the order the server lists them.
	/// </summary>
	public List<GameEventReward> Rewards { get; set; }

	public List<GameEventPrizeWinnersWD> aditionalRewards { get; set; }

	/// <summary>
	/// Prizes by rank bracket ("1", "4-5", "51-100").
	/// </summary>
	public Dictionary<string, JSONArray> TopPrizes { get; set; }

	public Dictionary<string, JSONArray> TopPrizesSecondary { get; set; }

	public void AddRewards(string key)
	{
		foreach (JSONNode prize in Nodes(key))
		{
			Rewards.Add(new GameEventReward(prize));
		}
	}

	public void AddRewardsSecondary(string key)
	{
		foreach (JSONNode prize in Nodes(key))
		{
			aditionalRewards.Add(new GameEventPrizeWinnersWD(prize));
		}
	}

	public void AddTopPrizes(string key)
	{
		AddBrackets(key, TopPrizes);
	}

	public void AddTopPrizesSecondary(string key)
	{
		AddBrackets(key, TopPrizesSecondary);
	}

	private void AddBrackets(string key, Dictionary<string, JSONArray> table)
	{
		JSONNode brackets = json.GetValue(key) as JSONNode;
		if (brackets == null)
		{
			return;
		}
		foreach (KeyValuePair<string, object> bracket in brackets)
		{
			table[bracket.Key] = bracket.Value as JSONArray;
		}
	}

	private IEnumerable<JSONNode> Nodes(string key)
	{
		JSONNode node = json.GetValue(key) as JSONNode;
		if (node == null)
		{
			yield break;
		}
		foreach (KeyValuePair<string, JSONNode> entry in node.NodesWithKeys)
		{
			yield return entry.Value;
		}
	}
}
