/// <summary>
/// The two sides of a world domination event.
/// </summary>
public enum Faction
{
	None = 0,
	Faction1 = 1,
	Faction2 = 2
}
