/// <summary>
/// The resources by id, as the castle lists them.
/// </summary>
public enum ResourceType
{
	Stone = 1,
	Wood = 2,
	Iron = 3,
	Food = 4,
	Silver = 5
}
