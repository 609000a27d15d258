using System.Collections.Generic;
using SimpleJson;
using UnityEngine;

/// <summary>
/// The kingdoms of the world grid. Each has its real id (the server's), the display id players see,
/// and the grid position of its first tile; a kingdom spans 512 x 1024 tiles, with its wonder at
/// the centre.
/// </summary>
public class KingdomsHandler
{
	private static readonly Vector2 KingdomSize = new Vector2(512, 1024);

	private Dictionary<int, int> displayIds = new Dictionary<int, int>();

	private Dictionary<int, Vector2> origins = new Dictionary<int, Vector2>();

	public KingdomsHandler()
	{
	}

	/// <summary>
	/// Reads the server's list: {"id": real id, "displayId": display id, "x", "y": first tile}.
	/// </summary>
	public KingdomsHandler(JSONArray kingdoms)
	{
		foreach (JSONNode kingdom in kingdoms)
		{
			int realId = ConvertJson.ToInt32(kingdom.GetValue("id"));
			displayIds[realId] = ConvertJson.ToInt32(kingdom.GetValue("displayId"));
			origins[realId] = new Vector2(ConvertJson.ToFloat(kingdom.GetValue("x")), ConvertJson.ToFloat(kingdom.GetValue("y")));
		}
	}

	/// <summary>
	/// The display id of a real kingdom; -1 for an unknown one.
	/// </summary>
	public int GetDisplayKingdomId(int realKingdomId)
	{
		int displayId;
		return displayIds.TryGetValue(realKingdomId, out displayId) ? displayId : -1;
	}

	/// <summary>
	/// The real id of the kingdom players see under the display id; -1 for an unknown one.
	/// </summary>
	public int GetRealKingdomId(int displayKingdomId)
	{
		foreach (KeyValuePair<int, int> kingdom in displayIds)
		{
			if (kingdom.Value == displayKingdomId)
				return kingdom.Key;
		}
		return -1;
	}

	/// <summary>
	/// The real id of the kingdom holding the grid position; -1 outside every kingdom.
	/// </summary>
	public int GetRealKingdomId(Vector2 gridPosition)
	{
		foreach (KeyValuePair<int, Vector2> kingdom in origins)
		{
			Vector2 local = gridPosition - kingdom.Value;
			if (local.x >= 0 && local.y >= 0 && local.x < KingdomSize.x && local.y < KingdomSize.y)
				return kingdom.Key;
		}
		return -1;
	}

	/// <summary>
	/// The name players see for a real kingdom: its display number.
	/// </summary>
	public string GetDisplayKingdomName(int kingdomId)
	{
		return GetDisplayKingdomId(kingdomId).ToString();
	}

	/// <summary>
	/// The grid position of tile (x, y) of the kingdom players see under the display id.
	/// </summary>
	public Vector2 GetGridPosition(int x, int y, int kingdom)
	{
		return GetGridPositionFromRealKingdom(x, y, GetRealKingdomId(kingdom));
	}

	/// <summary>
	/// The grid position of tile (x, y) of the real kingdom.
	/// </summary>
	public Vector2 GetGridPositionFromRealKingdom(int x, int y, int realKingdom)
	{
		return origins.GetOrDefault(realKingdom) + new Vector2(x, y);
	}
}
