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

	public KingdomsHandler Kingdoms { get; set; } = new KingdomsHandler();
}
