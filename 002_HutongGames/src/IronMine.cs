using System;

/// <summary>
/// Describes the iron mine building placed on a given tile, with localized name, description and
/// help tip, the id "iron_mine" and the IronMine enum value. IsResourceType is true here, and
/// ResourceType maps the mine to Iron, which the castle summary labels "Ore".
/// </summary>
public class IronMine : Building
{
	public IronMine(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.IronMineBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.IronMineBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("IronMineBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "iron_mine";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.IronMine;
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
			return (int)global::ResourceType.Iron;
		}
	}
}
