/// <summary>
/// A finished world-domination event: its id, how many rounds it ran and the player's side.
/// </summary>
public class GameEventHistory
{
	public int Id { get; set; }

	public int Rounds { get; set; }

	public Faction UserFaction { get; set; }
}
