/*
 * Builds the game's requirement tables from the server's JSON: the parsing constructor walks
 * "vault" level by level into ConstructionRequirements.VaultCapacities, then "research" into
 * ResearchRequirements.ResearchLevels, both tables created empty by their initializers. The
 * parameterless constructor leaves both tables empty.
 */
using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// The game's requirement tables.
/// </summary>
public class Requirements
{
	public ConstructionRequirements ConstructionRequirements { get; set; } = new ConstructionRequirements();

	public ResearchRequirements ResearchRequirements { get; set; } = new ResearchRequirements();

	public Requirements()
	{
	}

	/// <summary>
	/// Reads the server's tables: {"vault": {level: {resource type: capacity}}, "research": {research type: level}}.
	/// </summary>
	public Requirements(JSONNode json)
	{
		foreach (KeyValuePair<string, JSONNode> level in ((JSONNode)json.GetValue("vault")).NodesWithKeys)
		{
			Dictionary<int, long> capacities = new Dictionary<int, long>();
			foreach (KeyValuePair<string, JSONNode> capacity in level.Value.NodesWithKeys)
				capacities[ConvertJson.ToInt32(capacity.Key)] = ConvertJson.ToInt64(capacity.Value);
			// Keys arrive as strings, so "3" becomes level 3; indexer assignment means a repeated
			// level overwrites the earlier map instead of throwing.
			ConstructionRequirements.VaultCapacities[ConvertJson.ToInt32(level.Key)] = capacities;
		}
		// Research key "1" becomes Supply_UnlockSupplySlot, holding the level reached.
		foreach (KeyValuePair<string, JSONNode> research in ((JSONNode)json.GetValue("research")).NodesWithKeys)
			ResearchRequirements.ResearchLevels[(ResearchTypes.Type)ConvertJson.ToInt32(research.Key)] = ConvertJson.ToInt32(research.Value);
	}
}
