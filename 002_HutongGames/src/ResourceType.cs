/// <summary>
/// The resources by the numbers the game uses for them (Game.getResource, the buildings).
/// </summary>
public enum ResourceType
{
	Stone = 1,
	Wood = 2,
	Iron = 3,
	Food = 4,
	Silver = 5
}
