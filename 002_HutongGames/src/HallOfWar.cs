using System;

/// <summary>
/// Describes the hall of war building placed on a given tile. It takes its name, long description
/// and help tip from the localization tables, uses the id "hall_of_war" and the HallOfWar enum
/// value, and is linked to no resource.
/// </summary>
public class HallOfWar : Building
{
	public HallOfWar(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.HallOfWarBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.HallOfWarBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("HallOfWarBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "hall_of_war";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.HallOfWar;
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
