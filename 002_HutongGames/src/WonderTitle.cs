using System.Collections.Generic;

/// <summary>
/// A wonder title's bonuses (bonus type, or -1 for all resources, with its percent) and the player holding it, if
/// any.
/// </summary>
public class WonderTitle
{
	public WonderTitlePlayer? AssignedPlayer { get; set; }

	public List<KeyValuePair<int, float>> BonusesList { get; set; } = new List<KeyValuePair<int, float>>();
}
