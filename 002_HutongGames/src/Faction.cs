/// <summary>
/// The two sides of a world-domination event; the numbers are the server's faction ids.
/// </summary>
public enum Faction
{
	None = 0,
	Faction1 = 1,
	Faction2 = 2
}
