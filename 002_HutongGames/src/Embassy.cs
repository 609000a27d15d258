using System;

/// <summary>
/// Describes the embassy building placed on a given tile. It takes its name, long description and
/// help tip from the localization tables, uses the id "embassy" and the Embassy enum value, and is
/// linked to no resource, so ResourceType is 0.
/// </summary>
public class Embassy : Building
{
	public Embassy(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.EmbassyBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.EmbassyBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("EmbassyBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "embassy";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.Embassy;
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
