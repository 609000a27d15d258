/// <summary>
/// The game's state on this device, filled from the server's replies.
/// </summary>
public class Game
{
	public static Game Instance { get; set; } = new Game();

	public User User { get; set; }

	/// <summary>
	/// The server's clock less this device's; the game clock is UTC now plus this.
	/// </summary>
	public System.TimeSpan TimeOffset { get; set; }

	public uint GoldAmount { get; set; }

	public ItemsManager Items { get; set; } = new ItemsManager();

	public HeroHandler HeroHandler { get; set; } = new HeroHandler();

	public HeroPresets HeroPresets { get; set; } = new HeroPresets();

	public uint BookmarksCapacity { get; set; }

	public uint MaxBookmarksCapacity { get; set; }
}
