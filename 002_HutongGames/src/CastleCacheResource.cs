using UnityEngine;

/// <summary>
/// A castle on the kingdom map: where it stands and who owns it.
/// </summary>
public class CastleCacheResource : CacheResource
{
	public Vector2 GridPosition { get; set; }

	public int OwnerID { get; set; }

	public string OwnerName { get; set; }

	public string AllianceAcronym { get; set; }
}
