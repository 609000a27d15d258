using SimpleJson;

/// <summary>
/// The player's stock of one resource: amount, storage capacity and income per hour.
/// </summary>
public class Resource
{
	public Resource()
	{
	}

	/// <summary>
	/// Reads the server's {"amount", "capacity", "hourlyIncome"}.
	/// </summary>
	public Resource(JSONNode json)
	{
		Amount = ConvertJson.ToUInt64(json.GetValue("amount"));
		Capacity = ConvertJson.ToUInt64(json.GetValue("capacity"));
		OverallHourlyIncome = ConvertJson.ToInt64(json.GetValue("hourlyIncome"));
	}

	public ulong Amount { get; set; }

	public ulong Capacity { get; set; }

	public long OverallHourlyIncome { get; set; }
}
