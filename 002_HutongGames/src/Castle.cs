/*
 * Describes the castle building on a given tile with localized name, description and tip, the id
 * "castle" and no resource link. It also builds a plain-text summary of production and capacity
 * for five resources by reading the shared Game.Instance.
 */
using System;

public class Castle : Building
{
	public Castle(int tile) : base(tile)
	{
	}

	public override string Name
	{
		get
		{
			return I2.Loc.ScriptLocalization.CastleBuildingName;
		}
	}

	public override string LongDescription
	{
		get
		{
			return I2.Loc.ScriptLocalization.CastleBuildingLongDescription;
		}
	}

	public override string HelpTip
	{
		get
		{
			return I2.Loc.ScriptLocalization.Get("CastleBuildingTip", false, 0, true, false, null, null);
		}
	}

	public override string StringId
	{
		get
		{
			return "castle";
		}
	}

	public override int Type
	{
		get
		{
			return (int)BuildingsTypes.BuildingsEnum.Castle;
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

	/// <summary>
	/// Fills one label and value pair per line for Wood, Stone, Iron (labelled "Ore"), Food and
	/// Silver, with getResource called twice for each. The labels are fixed English, not localized,
	/// and Game.Instance must already exist when this is called.
	/// </summary>
	public string GetDetails()
	{
		return string.Concat(new object[]
		{
			"Wood Production: ",
			Game.Instance.getResource((int)global::ResourceType.Wood).OverallHourlyIncome,
			"\nWood Capacity: ",
			Game.Instance.getResource((int)global::ResourceType.Wood).Capacity,
			"\nStone Production: ",
			Game.Instance.getResource((int)global::ResourceType.Stone).OverallHourlyIncome,
			"\nStone Capacity: ",
			Game.Instance.getResource((int)global::ResourceType.Stone).Capacity,
			"\nOre Production: ",
			Game.Instance.getResource((int)global::ResourceType.Iron).OverallHourlyIncome,
			"\nOre Capacity: ",
			Game.Instance.getResource((int)global::ResourceType.Iron).Capacity,
			"\nFood Production: ",
			Game.Instance.getResource((int)global::ResourceType.Food).OverallHourlyIncome,
			"\nFood Capacity: ",
			Game.Instance.getResource((int)global::ResourceType.Food).Capacity,
			"\nSilver Production: ",
			Game.Instance.getResource((int)global::ResourceType.Silver).OverallHourlyIncome,
			"\nSilver Capacity: ",
			Game.Instance.getResource((int)global::ResourceType.Silver).Capacity
		});
	}
}
