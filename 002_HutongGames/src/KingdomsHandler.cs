/// <summary>
/// The kingdoms as players see them.
/// </summary>
public class KingdomsHandler
{
	/// <summary>
	/// The kingdom's name as shown to players: its number.
	/// </summary>
	public string GetDisplayKingdomName(int kingdomId)
	{
		return kingdomId.ToString();
	}
}
