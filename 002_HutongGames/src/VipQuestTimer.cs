/*
 * Reads a VIP quest timer's help count on top of the QueueTimer base fields. It reports itself as
 * the "vipQuest" kind and logs help requests under its own metric.
 */
using SimpleJson;

/// <summary>
/// The VIP quest under way.
/// </summary>
public class VipQuestTimer : QueueTimer
{
	public VipQuestTimer(JSONNode json) : base(json)
	{
		HelpsRequested = ConvertJson.ToUInt16(json.GetValue("helps_requested"));
	}

	public ushort HelpsRequested { get; set; }

	public override string GetStringType()
	{
		return "vipQuest";
	}

	public override bool isHelpRequested()
	{
		return HelpsRequested > 0;
	}

	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Vip Quest");
	}
}
