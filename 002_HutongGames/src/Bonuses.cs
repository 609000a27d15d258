using System;
using System.Collections.Generic;
using System.Linq;
using SimpleJson;

/// <summary>
/// The player's bonuses in percent, by bonus type; each type's text is the term "HeroSkill" and
/// its name.
/// </summary>
public class Bonuses
{
	public enum Type
	{
		TroopAttack,
		TroopDefense,
		TroopHealth,
		MarchSpeed,
		TrainingSpeed,
		ResearchSpeed,
		ConstructionSpeed,
		GatheringSpeed,
		FoodProduction,
		WoodProduction,
		StoneProduction,
		IronProduction,
		SilverProduction
	}

	/// <summary>
	/// The term of each bonus type, by type number.
	/// </summary>
	public static string[] Names = Enum.GetNames(typeof(Type)).Select(name => "HeroSkill" + name).ToArray();

	/// <summary>
	/// The bonus types of each boosts-menu category, in menu order.
	/// </summary>
	public static Dictionary<string, int[]> Categories = new Dictionary<string, int[]>
	{
		{ "Combat", new[] { 0, 1, 2, 3 } },
		{ "Development", new[] { 4, 5, 6 } },
		{ "Resources", new[] { 7, 8, 9, 10, 11, 12 } }
	};

	/// <summary>
	/// The server's bonus values in percent, by type.
	/// </summary>
	public Dictionary<Type, float> Values = new Dictionary<Type, float>();

	public Bonuses()
	{
	}

	/// <summary>
	/// Reads the server's values by type number: {"0": 12.5, ...}.
	/// </summary>
	public Bonuses(JSONNode json)
	{
		foreach (KeyValuePair<string, JSONNode> bonus in json.NodesWithKeys)
			Values[(Type)ConvertJson.ToInt32(bonus.Key)] = ConvertJson.ToFloat(bonus.Value);
	}

	public float GetBonusValue(Type type)
	{
		return Values.GetOrDefault(type);
	}
}
