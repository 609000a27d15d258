/// <summary>
/// A building being built or upgraded: on which city tile and of which type.
/// </summary>
public class UpgradeBuildingTimer : QueueTimer
{
	public uint TileId { get; set; }

	public uint TypeId { get; set; }
}
