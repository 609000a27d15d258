using System.Collections.Generic;

/// <summary>
/// Equipment preset for one slot; PresetValues holds the given dictionary itself, not a copy.
/// </summary>
public class EquipmentPresetDefinition
    {
        public int SlotId { get; set; }
        public string SlotName { get; set; }
        public Dictionary<int, int> PresetValues { get; set; }

		/// <summary>
		/// Initializes the specified slot, name and preset values.
		/// </summary>
		/// <param name="slot">Slot.</param>
		/// <param name="name">Name.</param>
		/// <param name="presetValues">Preset values.</param>
		public EquipmentPresetDefinition Init(int slot, string name, Dictionary<int, int> presetValues)
        {
            // This empty dictionary is replaced right away by the argument.
            PresetValues = new Dictionary<int, int>();
            SlotId = slot;
            SlotName = name;
            PresetValues = presetValues;
            return this;
        }

    }

	/// <summary>
	/// Hero presets.
	/// </summary>
	public class HeroPresets
    {
		/// <summary>
		/// The equipment preset definition.
		/// </summary>
		public EquipmentPresetDefinition EquipmentPresetDefinition = new EquipmentPresetDefinition();
		/// <summary>
		/// The skills preset definition.
		/// </summary>
		public SkillsPresetDefinition SkillsPresetDefinition = new SkillsPresetDefinition();
		/// <summary>
		/// The available equipment presets.
		/// </summary>
		public List<EquipmentPresetDefinition> AvailableEquipmentPresets = new List<EquipmentPresetDefinition>();
		/// <summary>
		/// The available skills presets.
		/// </summary>
		public List<SkillsPresetDefinition> AvailableSkillsPresets = new List<SkillsPresetDefinition>();
		/// <summary>
		/// The available march presets.
		/// </summary>
		public List<MarchPresetDefinition> AvailableMarchPresets = new List<MarchPresetDefinition>();
		/// <summary>
		/// The local equipment presets.
		/// </summary>
		public Dictionary<int, Dictionary<int, int>> LocalEquipmentPresets = new Dictionary<int, Dictionary<int, int>>();
		/// <summary>
		/// The local equipment presets names.
		/// </summary>
		public Dictionary<int, string> LocalEquipmentPresetsNames = new Dictionary<int, string>();
		/// <summary>
		/// The selected equipment.
		/// </summary>
		public Dictionary<int, int> SelectedEquipment = new Dictionary<int, int>();

		/// <summary>
		/// Adds the equipment preset.
		/// </summary>
		/// <param name="_def">Def.</param>
		public void AddEquipmentPreset(PresetDefinition _def)
        {
            // Each call adds a new entry; duplicate slots are not checked.
            AvailableEquipmentPresets.Add(new EquipmentPresetDefinition().Init(_def.PresetSlot, _def.PresetName, _def.PresetsValues));
        }

		/// <summary>
		/// Adds the skills preset.
		/// </summary>
		/// <param name="_def">Def.</param>
		public void AddSkillsPreset(PresetDefinition _def)
        {
            AvailableSkillsPresets.Add(new SkillsPresetDefinition().Init(_def.PresetSlot, _def.PresetName, _def.PresetsValues));
        }

		/// <summary>
		/// Adds the march preset.
		/// </summary>
		/// <param name="_def">Def.</param>
		public void AddMarchPreset(PresetDefinition _def)
        {
            AvailableMarchPresets.Add(new MarchPresetDefinition().Init(_def.PresetSlot, _def.PresetName, _def.PresetsValues));
        }
    }

	/// <summary>
	/// Skills preset definition.
	/// </summary>
	public class SkillsPresetDefinition
    {
		/// <summary>
		/// The available presets skills.
		/// </summary>
		public List<KeyValuePair<int, int>> AvailablePresetsSkills = new List<KeyValuePair<int, int>>();
		/// <summary>
		/// The remaining skill points.
		/// </summary>
		public Dictionary<int, int> RemainingSkillPoints = new Dictionary<int, int>();
		/// <summary>
		/// The local skills presets.
		/// </summary>
		public Dictionary<int, List<KeyValuePair<int, int>>> LocalSkillsPresets = new Dictionary<int, List<KeyValuePair<int, int>>>();
		/// <summary>
		/// Gets or sets the slot identifier.
		/// </summary>
		/// <value>The slot identifier.</value>
		public int SlotId { get; set; }
        /// <summary>
        /// Gets or sets the name of the slot.
        /// </summary>
        /// <value>The name of the slot.</value>
        public string SlotName { get; set; }

		/// <summary>
		/// Initializes the specified slot, name and preset values.
		/// </summary>
		/// <param name="slot">Slot.</param>
		/// <param name="name">Name.</param>
		/// <param name="presetValues">Preset values.</param>
		public SkillsPresetDefinition Init(int slot, string name, Dictionary<int, int> presetValues)
        {
            SlotId = slot;
            SlotName = name;

            // GetPresetSkills appends to the existing list and returns it, so calling Init twice
            // doubles the entries.
            AvailablePresetsSkills = GetPresetSkills(presetValues);

            return this;
        }
        
		/// <summary>
		/// Gets the preset skills.
		/// </summary>
		/// <returns>The preset skills.</returns>
		/// <param name="presetValues">Preset values.</param>
		private List<KeyValuePair<int, int>> GetPresetSkills(Dictionary<int, int> presetValues)
        {
            // A null presetValues throws here.
            foreach (var skill in presetValues)
            {
                AvailablePresetsSkills.Add(new KeyValuePair<int, int>(skill.Key, skill.Value));
            }

            return AvailablePresetsSkills;
        }
    }
