using System;

/// <summary>
/// Describes the graveyard building on a given tile, with a localized name, the id "graveyard", the
/// Graveyard enum value and no resource link. Unlike the other building kinds, its long description
/// and help tip are empty strings.
/// </summary>
public class Graveyard : Building
{
	public Graveyard(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.GraveyardBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return string.Empty;
		}
	}

	public override string HelpTip
	{
		get
		{
			return string.Empty;
		}
	}

	public override string StringId
	{
		get
		{
			return "graveyard";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.Graveyard;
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
