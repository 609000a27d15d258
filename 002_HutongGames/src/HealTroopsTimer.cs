/*
 * Reads the hospital healing timer's "helps_requested" count from the server's JSON, treats any
 * count above zero as help requested, and logs a help-request metric for the city view.
 */
using SimpleJson;

/// <summary>
/// Wounded troops healing at the hospital.
/// </summary>
public class HealTroopsTimer : QueueTimer
{
	public HealTroopsTimer(JSONNode json) : base(json)
	{
		HelpsRequested = ConvertJson.ToUInt16(json.GetValue("helps_requested"));
	}

	public ushort HelpsRequested { get; set; }

	public override string GetStringType()
	{
		return "healTroops";
	}

	public override bool isHelpRequested()
	{
		return HelpsRequested > 0;
	}

	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Heal Troops");
	}
}
