/// <summary>
/// The titles a wonder's holder hands out; the number is the title's id on the server. Ids below 10 are honours,
/// the others penalties.
/// </summary>
public enum WonderTitleKind
{
	General = 0,
	Scholar = 1,
	Coward = 10,
	Traitor = 11
}
