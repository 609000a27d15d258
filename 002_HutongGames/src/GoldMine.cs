using System;

/// <summary>
/// Describes the gold mine building on a given tile, with localized name, description and help tip,
/// the id "gold_mine" and the GoldMine enum value. Despite its name, IsResourceType is false and
/// ResourceType is 0.
/// </summary>
public class GoldMine : Building
{
	public GoldMine(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.GoldMineBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.GoldMineBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("GoldMineBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "gold_mine";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.GoldMine;
		}
	}

	public override bool IsResourceType
	{
		get
		{
			return false;
		}
	}

	public override int ResourceType
	{
		get
		{
			return 0;
		}
	}
}
