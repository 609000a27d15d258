/*
 * Tracks the daily quest as a queue timer and keeps how many helps were requested, so any count
 * above zero marks help as already asked for.
 */
using SimpleJson;

/// <summary>
/// The daily quest under way.
/// </summary>
public class DailyQuestTimer : QueueTimer
{
	public DailyQuestTimer(JSONNode json) : base(json)
	{
		// A missing "helps_requested" key reads as zero, which means no help requested.
		HelpsRequested = ConvertJson.ToUInt16(json.GetValue("helps_requested"));
	}

	public ushort HelpsRequested { get; set; }

	public override string GetStringType()
	{
		return "dailyQuest";
	}

	public override bool isHelpRequested()
	{
		return HelpsRequested > 0;
	}

	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Daily Quest");
	}
}
