/// <summary>
/// An item of the game, known by its id.
/// </summary>
public abstract class Item
{
	public string Id { get; set; }

	public abstract string GetTitle();
}
