/// <summary>
/// The game's requirement tables.
/// </summary>
public class Requirements
{
	public ConstructionRequirements ConstructionRequirements { get; set; } = new ConstructionRequirements();

	public ResearchRequirements ResearchRequirements { get; set; } = new ResearchRequirements();
}
