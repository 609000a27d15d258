using System;
using SimpleJson;

/// <summary>
/// A report in the player's mailbox: its id, kind and the date it was written.
/// </summary>
public abstract class Report
{
	protected Report(JSONNode report)
	{
		Id = ConvertJson.ToUInt32(report.GetValue("id"));
		Type = ConvertJson.ToString(report.GetValue("type"));
		Date = Utils.GetDateValue(report.GetValue("createdAt")).GetValueOrDefault();
	}

	public uint Id { get; private set; }

	public string Type { get; private set; }

	public DateTime Date { get; private set; }
}
