/// <summary>
/// Queue timer for a supply upgrade, which can ask allies for help.
/// </summary>
public class UpgradeHeroSuppliesTimer : QueueTimer
{
	public UpgradeHeroSuppliesTimer(SimpleJson.JSONNode upgradeSuppliesTimer) : base(upgradeSuppliesTimer)
	{
		// Both keys are optional, and details is reused as the out value of each lookup. When a
		// key is absent, its property keeps the default 0, so isHelpRequested stays false.
		object details;
		// The supply id sits inside a nested details node rather than at the top level.
		if (upgradeSuppliesTimer.TryGetValue("details", out details))
			SuppliesId = ConvertJson.ToInt32((details as SimpleJson.JSONNode).GetValue("id"));
		if (upgradeSuppliesTimer.TryGetValue("helps_requested", out details))
			HelpsRequested = ConvertJson.ToUInt16(details);
	}

	public int SuppliesId { get; set; }

	public ushort HelpsRequested { get; set; }

	public override bool isHelpRequested()
	{
		return HelpsRequested > 0;
	}

	public override string GetStringType()
	{
		return "upgradeSupplies";
	}

	/// <summary>
	/// Logs the help request under the supply-upgrade metric, alongside the construction and VIP
	/// quest variants.
	/// </summary>
	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Upgrade Supplies");
	}
}
