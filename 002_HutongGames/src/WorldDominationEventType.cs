/// <summary>
/// What the world map shows: the running world-domination event or a past one.
/// </summary>
public enum WorldDominationEventType
{
	Active,
	History
}
