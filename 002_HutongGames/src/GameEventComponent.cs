using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// One side's part of an event: its points, prize tiers, winners' prizes and top-100 prize brackets.
/// </summary>
public class GameEventComponent
{
	private readonly JSONNode json;

	public int Points { get; set; }

	public List<GameEventReward> Rewards { get; set; } = new List<GameEventReward>();

	public List<GameEventPrizeWinnersWD> aditionalRewards { get; set; } = new List<GameEventPrizeWinnersWD>();

	public Dictionary<string, JSONArray> TopPrizes { get; set; } = new Dictionary<string, JSONArray>();

	public Dictionary<string, JSONArray> TopPrizesSecondary { get; set; } = new Dictionary<string, JSONArray>();

	public GameEventComponent(JSONNode json)
	{
		this.json = json;
		Points = ConvertJson.ToInt32(json.GetValue("points"));
	}

	public void AddRewards(string key)
	{
		foreach (KeyValuePair<string, JSONNode> pair in Table(key))
			Rewards.Add(new GameEventReward(pair.Value));
	}

	public void AddRewardsSecondary(string key)
	{
		foreach (KeyValuePair<string, JSONNode> pair in Table(key))
			aditionalRewards.Add(new GameEventPrizeWinnersWD(pair.Value));
	}

	public void AddTopPrizes(string key)
	{
		foreach (KeyValuePair<string, JSONNode> pair in Table(key))
			TopPrizes[pair.Key] = (JSONArray)pair.Value.Value;
	}

	public void AddTopPrizesSecondary(string key)
	{
		foreach (KeyValuePair<string, JSONNode> pair in Table(key))
			TopPrizesSecondary[pair.Key] = (JSONArray)pair.Value.Value;
	}

	private IEnumerable<KeyValuePair<string, JSONNode>> Table(string key)
	{
		JSONNode table = json.GetValue(key) as JSONNode;
		return table != null ? table.NodesWithKeys : new KeyValuePair<string, JSONNode>[0];
	}
}
