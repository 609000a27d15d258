/*
 * Describes the barracks building placed on a given tile. It takes its name, long description and
 * help tip from the localization tables, uses the id "barracks" and the Barracks enum value, and
 * is linked to no resource, so ResourceType is 0.
 */
using System;

public class Barracks : Building
{
	public Barracks(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.BarracksBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.BarracksBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("BarracksBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "barracks";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.Barracks;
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
