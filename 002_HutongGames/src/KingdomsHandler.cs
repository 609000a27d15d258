using System.Collections.Generic;
using SimpleJson;
using UnityEngine;

/// <summary>
/// The kingdoms of the world: display ids as players see them, the server's real ids, and their
/// place on the world grid (side by side, each KingdomSize tiles wide).
/// </summary>
public class KingdomsHandler
{
	private readonly Dictionary<int, int> realKingdomIds = new Dictionary<int, int>();

	public int KingdomSize { get; set; }

	public KingdomsHandler(JSONNode json)
	{
		KingdomSize = ConvertJson.ToInt32(json.GetValue("kingdomSize"));
		foreach (JSONNode kingdom in (JSONArray)json.GetValue("kingdoms"))
			realKingdomIds[ConvertJson.ToInt32(kingdom.GetValue("displayId"))] = ConvertJson.ToInt32(kingdom.GetValue("id"));
	}

	/// <summary>
	/// The real id of a display kingdom id; -1 for a kingdom not known.
	/// </summary>
	public int GetRealKingdomId(int displayKingdomId)
	{
		int realKingdomId;
		return realKingdomIds.TryGetValue(displayKingdomId, out realKingdomId) ? realKingdomId : -1;
	}

	/// <summary>
	/// The world grid position of a kingdom's tile x, y, the kingdom given by its display id.
	/// </summary>
	public Vector2 GetGridPosition(int x, int y, int kingdom)
	{
		return new Vector2(GetRealKingdomId(kingdom) * KingdomSize + x, y);
	}
}
