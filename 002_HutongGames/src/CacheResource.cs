/// <summary>
/// What the client keeps of a map object's server data.
/// </summary>
public class CacheResource
{
}
