/// <summary>
/// The player's hero: its level and the experience it has within that level.
/// </summary>
public class Hero
{
	public int Level { get; set; }

	public long CurrentLevelXP { get; set; }
}
