using SimpleJson;

/// <summary>
/// A march coming towards the player's city, as the watchtower lists it.
/// </summary>
public class IncomingMarch
{
	public string UserName { get; set; }

	public IncomingMarch(JSONNode json)
	{
		UserName = ConvertJson.ToString(json.GetValue("userName"));
	}
}
