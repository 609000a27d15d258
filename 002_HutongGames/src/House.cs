using System;

/// <summary>
/// Describes the house building placed on a given tile, with localized name, description and help
/// tip, the id "house" and the House enum value. IsResourceType is true here, and ResourceType maps
/// the house to Silver rather than to a material.
/// </summary>
public class House : Building
{
	public House(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.HouseBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.HouseBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("HouseBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "house";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.House;
		}
	}

	public override bool IsResourceType
	{
		get
		{
			return true;
		}
	}

	public override int ResourceType
	{
		get
		{
			return (int)global::ResourceType.Silver;
		}
	}
}
