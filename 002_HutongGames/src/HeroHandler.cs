using System.Collections.Generic;

/// <summary>
/// The hero, its stamina, and the experience each hero level takes.
/// </summary>
public class HeroHandler
{
	public Hero Hero { get; set; } = new Hero();

	public HeroStamina Stamina { get; set; } = new HeroStamina();

	/// <summary>
	/// The experience cap of each level, by level.
	/// </summary>
	public Dictionary<int, long> LevelExperienceCaps { get; set; } = new Dictionary<int, long>();

	public long GetLevelExperienceCap(int level)
	{
		return LevelExperienceCaps.GetOrDefault(level);
	}
}
