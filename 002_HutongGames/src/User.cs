/*
 * Builds the signed-in player from a JSON node, converting id, name, display kingdom and map
 * coordinates, and deriving alliance membership.
 */
using SimpleJson;

/// <summary>
/// The signed-in player, read from the server's sign-in reply.
/// </summary>
public class User
{
	public int Id { get; set; }

	public string Name { get; set; }

	public int DisplayKingdomId { get; set; }

	public int X { get; set; }

	public int Y { get; set; }

	public bool IsInAlliance { get; set; }

	public User(JSONNode json)
	{
		Id = ConvertJson.ToInt32(json.GetValue("id"));
		Name = ConvertJson.ToString(json.GetValue("name"));
		DisplayKingdomId = ConvertJson.ToInt32(json.GetValue("displayKingdomId"));
		X = ConvertJson.ToInt32(json.GetValue("x"));
		Y = ConvertJson.ToInt32(json.GetValue("y"));
		// Membership is read from allianceId alone: 0 means no alliance, any other value means
		// one. The id itself is not kept.
		IsInAlliance = ConvertJson.ToInt32(json.GetValue("allianceId")) != 0;
	}
}
