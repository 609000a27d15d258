/// <summary>
/// One level of a supply: how long its upgrade takes, and the silver and the supplies of its kind it costs.
/// </summary>
public class SuppliesLevel
{
	public int UpgradeTime;
	public int SilverCost;
	public int QuantityRequired;
}
