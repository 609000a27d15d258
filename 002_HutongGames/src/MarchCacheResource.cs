/// <summary>
/// A march's server data: whose it is.
/// </summary>
public class MarchCacheResource : CacheResource
{
	public int UserId { get; set; }
}
