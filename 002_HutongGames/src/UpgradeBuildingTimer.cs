/*
 * Reads a construction timer from JSON: the QueueTimer base fields first, then the tile, building
 * type and help count. It reports itself as the "construction" kind and logs help requests under
 * its own metric.
 */
using SimpleJson;

/// <summary>
/// A building being built or upgraded on a city tile.
/// </summary>
public class UpgradeBuildingTimer : QueueTimer
{
	public UpgradeBuildingTimer(JSONNode json) : base(json)
	{
		TileId = ConvertJson.ToUInt32(json.GetValue("tile"));
		TypeId = ConvertJson.ToUInt32(json.GetValue("type"));
		// A count of zero makes isHelpRequested false; any positive count makes it true.
		HelpsRequested = ConvertJson.ToUInt16(json.GetValue("helps_requested"));
	}

	public uint TileId { get; set; }

	public uint TypeId { get; set; }

	public ushort HelpsRequested { get; set; }

	public override string GetStringType()
	{
		return "construction";
	}

	public override bool isHelpRequested()
	{
		return HelpsRequested > 0;
	}

	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Construction");
	}
}
