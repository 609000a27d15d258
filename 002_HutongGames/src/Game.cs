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

	/// <summary>
	/// The player's troops: tier, then type, then count.
	/// </summary>
	public SimpleJson.JSONNode UserTroops { get; set; } = new SimpleJson.JSONNode();

	/// <summary>
	/// The troop training under way; null when none is.
	/// </summary>
	public TrainTroopsTimer TrainTimer { get; set; }

	public WorldTile ClosestLowLevelMonster { get; set; }

	public UnityEngine.Vector2 ClosestLowLevelMonsterPosition { get; set; }

	/// <summary>
	/// The player's buildings in the city.
	/// </summary>
	public System.Collections.Generic.List<Building> Buildings { get; set; } = new System.Collections.Generic.List<Building>();

	/// <summary>
	/// A farm stands at level 1 or more.
	/// </summary>
	public bool HasFarmBuildingBuilt()
	{
		return Buildings.Exists(b => b is Farm && b.Level > 0);
	}

	/// <summary>
	/// A barracks stands at level 1 or more.
	/// </summary>
	public bool HasBarrackBuildingBuilt()
	{
		return Buildings.Exists(b => b is Barracks && b.Level > 0);
	}

	public KingdomsHandler Kingdoms { get; set; } = new KingdomsHandler();
}
