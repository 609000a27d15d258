using System;

/// <summary>
/// Describes the farm building placed on a given tile, with localized name, description and help
/// tip, the id "farm" and the Farm enum value. IsResourceType is true here, and ResourceType maps
/// the farm to Food.
/// </summary>
public class Farm : Building
{
	public Farm(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.FarmBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.FarmBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("FarmBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "farm";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.Farm;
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
			return (int)global::ResourceType.Food;
		}
	}
}
