using System.Collections.Generic;

/// <summary>
/// A march preset: its slot, its name and its values.
/// </summary>
public class MarchPresetDefinition
{
	public int PresetSlot { get; set; }

	public string PresetName { get; set; }

	public Dictionary<int, int> PresetsValues { get; set; }

	public MarchPresetDefinition Init(int presetSlot, string presetName, Dictionary<int, int> presetsValues)
	{
		PresetSlot = presetSlot;
		PresetName = presetName;
		PresetsValues = presetsValues;
		return this;
	}
}
