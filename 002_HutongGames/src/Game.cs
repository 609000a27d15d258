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

	public System.Collections.Generic.List<Bookmark> Bookmarks { get; set; } = new System.Collections.Generic.List<Bookmark>();

	public uint BookmarksCapacity { get; set; }

	public uint MaxBookmarksCapacity { get; set; }

	public System.Collections.Generic.List<Rally> Rallies { get; set; } = new System.Collections.Generic.List<Rally>();

	public System.Collections.Generic.List<Rally> DefensiveRallies { get; set; } = new System.Collections.Generic.List<Rally>();

	public Requirements Requirements { get; set; }

	public Bonuses Bonuses { get; set; }

	public KingdomsHandler Kingdoms { get; set; }

	public ItemsManager Items { get; set; }

	/// <summary>
	/// The running events; null until they are loaded.
	/// </summary>
	public System.Collections.Generic.List<GameEvent> GameEvents { get; set; }
}
