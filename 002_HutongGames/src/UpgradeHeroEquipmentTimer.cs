/*
 * Queue timer for an equipment upgrade built from the server's timer JSON. It reads the equipment
 * id and target level from details plus the help counters, then builds a localized description by
 * replacing the type and level placeholders, taking the type from the definition with that id in
 * Game.Instance.AvailableEquipmentItems.
 */
using System.Linq;
using I2.Loc;

public class UpgradeHeroEquipmentTimer : QueueTimer
{
	public UpgradeHeroEquipmentTimer(SimpleJson.JSONNode upgradeEquipmentTimer) : base(upgradeEquipmentTimer)
	{
		object details;
		if (upgradeEquipmentTimer.TryGetValue("details", out details))
		{
			object value;
			// The id is read before details is reused as the out variable for level, and both are
			// stored as bytes.
			if ((details as SimpleJson.JSONNode).TryGetValue("id", out value)) EquipmentId = ConvertJson.ToByte(value);
		    if ((details as SimpleJson.JSONNode).TryGetValue("level", out details))
		        Level = ConvertJson.ToByte(details);
		}

		if (upgradeEquipmentTimer.TryGetValue("helps_requested", out details))
		    HelpsRequested = ConvertJson.ToUInt16(details);
        if (upgradeEquipmentTimer.TryGetValue("helps_received", out details))
		    HelpReceived = ConvertJson.ToUInt16(details);
		
		// First throws if no definition has EquipmentId, which stays 0 when details or its id is
		// absent.
		Description = ScriptLocalization.EquipmentUpgradeProcessBar
			.Replace("{EQUIPMENT_TYPE}", ScriptLocalization.Get("EquipmentType_" +
				Game.Instance.AvailableEquipmentItems.First(x => x.EquipmentId == EquipmentId).ItemType, true, 0))
			.Replace("{EQUIPMENT_LEVEL}", Utils.FormatNumber((long) Level));
	}

	public byte EquipmentId { get; private set; }
	public byte Level { get; private set; }
	public ushort HelpsRequested { get; set; }
	public ushort HelpReceived { get; private set; }
	public override string Description { get; protected set; }

	/// <summary>
	/// Help counts as requested once at least one request was made.
	/// </summary>
	public override bool isHelpRequested()
	{
		return HelpsRequested > 0;
	}

	public override string GetStringType()
	{
		return "upgradeEquipment";
	}

	public override void Log()
	{
		MetricsManagerHandler.Log_ActionCityView("Request Help", "Request Help Upgrade Equipment");
	}
}
