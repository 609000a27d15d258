using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// A saved preset as the server sends it: its slot, its name and its values by id.
/// </summary>
public class PresetDefinition
{
	public PresetDefinition()
	{
	}

	/// <summary>
	/// Reads the server's {"slot", "name", "values": {id: value}}.
	/// </summary>
	public PresetDefinition(JSONNode json)
	{
		PresetSlot = ConvertJson.ToInt32(json.GetValue("slot"));
		PresetName = ConvertJson.ToString(json.GetValue("name"));
		PresetsValues = new Dictionary<int, int>();
		foreach (KeyValuePair<string, JSONNode> value in ((JSONNode)json.GetValue("values")).NodesWithKeys)
			PresetsValues[ConvertJson.ToInt32(value.Key)] = ConvertJson.ToInt32(value.Value);
	}

	public int PresetSlot { get; set; }

	public string PresetName { get; set; }

	public Dictionary<int, int> PresetsValues { get; set; }
}
