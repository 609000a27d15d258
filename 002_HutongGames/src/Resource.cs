/// <summary>
/// The player's stock of one resource: amount, storage capacity and income per hour.
/// </summary>
public class Resource
{
	public ulong Amount { get; set; }

	public ulong Capacity { get; set; }

	public long OverallHourlyIncome { get; set; }
}
