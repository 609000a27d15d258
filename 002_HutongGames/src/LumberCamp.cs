using System;

/// <summary>
/// Describes the lumber camp building placed on a given tile, with localized name, description and
/// help tip, the id "lumber_camp" and the LumberCamp enum value. IsResourceType is true here, and
/// ResourceType maps the camp to the Wood resource.
/// </summary>
public class LumberCamp : Building
{
	public LumberCamp(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.LumberCampBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.LumberCampBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("LumberCampBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "lumber_camp";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.LumberCamp;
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
			return (int)global::ResourceType.Wood;
		}
	}
}
