using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// The hero, its stamina, and the experience each hero level takes.
/// </summary>
public class HeroHandler
{
	public Hero Hero { get; set; } = new Hero();

	public HeroStamina Stamina { get; set; } = new HeroStamina();

	/// <summary>
	/// The experience cap of each level, by level.
	/// </summary>
	public Dictionary<int, long> LevelExperienceCaps { get; set; } = new Dictionary<int, long>();

	public HeroHandler()
	{
	}

	/// <summary>
	/// Reads the server's {"level", "xp", "stamina", "staminaCapacity", "levelCaps": {level: experience cap}}.
	/// </summary>
	public HeroHandler(JSONNode json)
	{
		Hero.Level = ConvertJson.ToInt32(json.GetValue("level"));
		Hero.CurrentLevelXP = ConvertJson.ToInt64(json.GetValue("xp"));
		Stamina.Amount = ConvertJson.ToInt32(json.GetValue("stamina"));
		Stamina.Capacity = ConvertJson.ToInt32(json.GetValue("staminaCapacity"));
		foreach (KeyValuePair<string, JSONNode> cap in ((JSONNode)json.GetValue("levelCaps")).NodesWithKeys)
			LevelExperienceCaps[ConvertJson.ToInt32(cap.Key)] = ConvertJson.ToInt64(cap.Value);
	}

	public long GetLevelExperienceCap(int level)
	{
		return LevelExperienceCaps.GetOrDefault(level);
	}
}
