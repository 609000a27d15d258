/// <summary>
/// An item of the game's catalogue.
/// </summary>
public abstract class Item
{
	public string Id { get; set; }

	public abstract string GetTitle();

	public abstract string GetIconSpriteName();
}
