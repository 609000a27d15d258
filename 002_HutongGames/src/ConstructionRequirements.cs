using System.Collections.Generic;

/// <summary>
/// What the buildings give by level: the vault's protected capacity per resource type.
/// </summary>
public class ConstructionRequirements
{
	/// <summary>
	/// Vault capacity by building level, then by resource type.
	/// </summary>
	public Dictionary<int, Dictionary<int, long>> VaultCapacities { get; set; } = new Dictionary<int, Dictionary<int, long>>();

	/// <summary>
	/// The capacity for the resource at the level; zero when the table holds none.
	/// </summary>
	public long GetVaultCapacity(int resourceType, int level)
	{
		Dictionary<int, long> capacities;
		if (!VaultCapacities.TryGetValue(level, out capacities))
			return 0;
		return capacities.GetOrDefault(resourceType);
	}
}
