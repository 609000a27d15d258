using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// The player's bonus values by bonus type, and the tables of bonus names and buff categories.
/// </summary>
public class Bonuses
{
	public enum Type
	{
	}

	/// <summary>
	/// The bonus ids of each buff category, in display order.
	/// </summary>
	public static Dictionary<string, int[]> Categories = new Dictionary<string, int[]>();

	/// <summary>
	/// The localization key of each bonus, by bonus id.
	/// </summary>
	public static string[] Names = new string[0];

	private readonly Dictionary<Type, float> values = new Dictionary<Type, float>();

	/// <summary>
	/// Reads the values keyed by bonus id.
	/// </summary>
	public Bonuses(JSONNode json)
	{
		foreach (KeyValuePair<string, JSONNode> pair in json.NodesWithKeys)
			values[(Type)int.Parse(pair.Key)] = ConvertJson.ToFloat(pair.Value);
	}

	public float GetBonusValue(Type type)
	{
		return values.GetOrDefault(type);
	}
}
