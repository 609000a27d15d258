using System.Collections.Generic;

/// <summary>
/// The player's research levels, and what they unlock.
/// </summary>
public class ResearchRequirements
{
	/// <summary>
	/// The level reached in each research; a research not done holds none.
	/// </summary>
	public Dictionary<ResearchTypes.Type, int> ResearchLevels { get; set; } = new Dictionary<ResearchTypes.Type, int>();

	/// <summary>
	/// The supply slot's unlocking research is done.
	/// </summary>
	public bool SuppliesSlotUnlocked(ResearchTypes.Type research)
	{
		return ResearchLevels.GetOrDefault(research) > 0;
	}
}
