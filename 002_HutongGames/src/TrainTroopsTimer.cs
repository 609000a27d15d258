/*
 * A barracks training job, named "train" to the server, that reads how many helps were requested
 * from its JSON.
 */
using SimpleJson;

/// <summary>
/// Troops in training at the barracks.
/// </summary>
public class TrainTroopsTimer : QueueTimer
{
	public TrainTroopsTimer(JSONNode json) : base(json)
	{
		HelpsRequested = ConvertJson.ToUInt16(json.GetValue("helps_requested"));
	}

	public ushort HelpsRequested { get; set; }

	public override string GetStringType()
	{
		return "train";
	}

	public override bool isHelpRequested()
	{
		// A single help request is enough to count as requested.
		return HelpsRequested > 0;
	}

	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Train Troops");
	}
}
