using System.Collections.Generic;

/// <summary>
/// March preset for one slot: the troops it sends, amount by troop type.
/// </summary>
public class MarchPresetDefinition
{
	public int SlotId { get; set; }

	public string SlotName { get; set; }

	public Dictionary<int, int> Troops { get; set; }

	public MarchPresetDefinition Init(int slot, string name, Dictionary<int, int> troops)
	{
		SlotId = slot;
		SlotName = name;
		Troops = troops;
		return this;
	}
}
