using System.Collections.Generic;

/// <summary>
/// A preset as the server sends it: its slot, its name and its values.
/// </summary>
public class PresetDefinition
{
	public int PresetSlot { get; set; }

	public string PresetName { get; set; }

	public Dictionary<int, int> PresetsValues { get; set; }
}
