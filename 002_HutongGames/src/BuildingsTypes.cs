using System;
using SimpleJson;

/// <summary>
/// The building kinds by type number, and which stand in the city (urban) rather than in its fields (rural).
/// </summary>
public static class BuildingsTypes
{
	public enum BuildingsEnum
	{
		Castle = 1,
		Graveyard = 3,
		House = 5,
		Farm = 6,
		LumberCamp = 7,
		IronMine = 8,
		Barracks = 10,
		Hospital = 12,
		GoldMine = 15,
		Embassy = 16,
		HallOfWar = 17
	}

	// The resource buildings (their IsResourceType), which stand in the fields.
	private static readonly BuildingsEnum[] Rural = { BuildingsEnum.House, BuildingsEnum.Farm, BuildingsEnum.LumberCamp, BuildingsEnum.IronMine };

	/// <summary>
	/// The server's building {"type", "tile", "level"}, of the class its kind names.
	/// </summary>
	public static Building Read(JSONNode json)
	{
		BuildingsEnum kind = (BuildingsEnum)ConvertJson.ToInt32(json.GetValue("type"));
		Building building = (Building)Activator.CreateInstance(Type.GetType(kind.ToString()), ConvertJson.ToInt32(json.GetValue("tile")));
		building.Level = ConvertJson.ToInt32(json.GetValue("level"));
		return building;
	}

	/// <summary>
	/// The key is a kind's name in lower case.
	/// </summary>
	public static bool IsUrban(string buildingKey)
	{
		return !Array.Exists(Rural, kind => kind.ToString().ToLower() == buildingKey);
	}
}
