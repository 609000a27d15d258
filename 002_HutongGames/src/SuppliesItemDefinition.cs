using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// A kind of supply and its levels; Levels[0] is level 1.
/// </summary>
public class SuppliesItemDefinition
{
	public int SuppliesId { get; set; }

	public SuppliesLevel[] Levels { get; set; }

	public int MaxLevel { get; set; }

	public SuppliesItemDefinition()
	{
	}

	/// <summary>
	/// Reads the server's {"id", "maxLevel", "levels": [{"time", "silver", "requirements"}, ...]} (level 1 first).
	/// </summary>
	public SuppliesItemDefinition(JSONNode json)
	{
		SuppliesId = ConvertJson.ToInt32(json.GetValue("id"));
		MaxLevel = ConvertJson.ToInt32(json.GetValue("maxLevel"));
		List<SuppliesLevel> levels = new List<SuppliesLevel>();
		foreach (JSONNode level in (JSONArray)json.GetValue("levels"))
		{
			levels.Add(new SuppliesLevel
			{
				UpgradeTime = ConvertJson.ToInt32(level.GetValue("time")),
				SilverCost = ConvertJson.ToInt32(level.GetValue("silver")),
				QuantityRequired = ConvertJson.ToInt32(level.GetValue("requirements"))
			});
		}
		Levels = levels.ToArray();
	}

	/// <summary>
	/// The supplies of this kind the upgrade from currentLevel takes (Levels[currentLevel] is the next level); 0 at
	/// MaxLevel.
	/// </summary>
	public int GetRequiredQuantity(int currentLevel)
	{
		return MaxLevel > currentLevel ? Levels[currentLevel].QuantityRequired : 0;
	}
}
