using System.Collections.Generic;

/// <summary>
/// Holds the marches under way on the kingdom map.
/// </summary>
public class MarchManager : Singleton<MarchManager>
{
	public List<March> Marches = new List<March>();
}
