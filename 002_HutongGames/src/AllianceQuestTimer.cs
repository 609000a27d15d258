/*
 * Tracks the alliance quest as a queue timer and keeps how many helps were requested, so any count
 * above zero marks help as already asked for.
 */
using SimpleJson;

/// <summary>
/// The alliance quest under way.
/// </summary>
public class AllianceQuestTimer : QueueTimer
{
	public AllianceQuestTimer(JSONNode json) : base(json)
	{
		// A missing "helps_requested" key reads as zero, which means no help requested.
		HelpsRequested = ConvertJson.ToUInt16(json.GetValue("helps_requested"));
	}

	public ushort HelpsRequested { get; set; }

	public override string GetStringType()
	{
		return "allianceQuest";
	}

	public override bool isHelpRequested()
	{
		return HelpsRequested > 0;
	}

	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Alliance Quest");
	}
}
