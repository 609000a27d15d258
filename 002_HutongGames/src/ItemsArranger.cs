using System;
using System.Collections.Generic;

/// <summary>
/// Picks which items, and how many of each, make up a wanted quantity: owned items up to the amounts owned, or
/// store items within a gold limit.
/// </summary>
public class ItemsArranger
{
	/// <summary>
	/// One item of an arrangement and how many of it are taken.
	/// </summary>
	public class Step
	{
		public int ItemId;

		public uint AmountUsed;
	}

	/// <summary>
	/// The items taken, what they give together and what they cost.
	/// </summary>
	public class Arrangement
	{
		public Step[] Steps = new Step[0];

		public uint TotalPrice;

		public uint TotalQuantity;
	}

	private readonly Item[] items;

	private readonly bool fromStore;

	public ItemsArranger(Item[] items, bool fromStore)
	{
		this.items = items;
		this.fromStore = fromStore;
	}

	/// <summary>
	/// Takes the items in their order, each as many times as fits under the quantity and as the player owns or
	/// (from the store) the gold pays for; a negative maxGold sets no gold limit. What is still missing is covered
	/// by one more of the smallest item left, so the total can pass the quantity.
	/// </summary>
	public Arrangement GetArrangement(uint quantity, int maxGold)
	{
		uint[] used = new uint[items.Length];
		long gold = maxGold;
		long remaining = quantity;
		for (int i = 0; i < items.Length && remaining > 0; i++)
		{
			if (items[i].Quantity == 0)
			{
				continue;
			}
			long count = Math.Min(Available(i, used, gold), remaining / items[i].Quantity);
			Take(i, count, used, ref gold, ref remaining);
		}
		if (remaining > 0)
		{
			int smallest = -1;
			for (int i = 0; i < items.Length; i++)
			{
				if (items[i].Quantity > 0 && Available(i, used, gold) > 0 && (smallest < 0 || items[i].Quantity < items[smallest].Quantity))
				{
					smallest = i;
				}
			}
			if (smallest >= 0)
			{
				Take(smallest, 1, used, ref gold, ref remaining);
			}
		}
		Arrangement arrangement = new Arrangement();
		List<Step> steps = new List<Step>();
		for (int i = 0; i < items.Length; i++)
		{
			if (used[i] == 0)
			{
				continue;
			}
			steps.Add(new Step { ItemId = ConvertJson.ToInt32(items[i].Id), AmountUsed = used[i] });
			arrangement.TotalQuantity += used[i] * items[i].Quantity;
			arrangement.TotalPrice += fromStore ? used[i] * items[i].GoldCost : 0u;
		}
		arrangement.Steps = steps.ToArray();
		return arrangement;
	}

	/// <summary>
	/// How many more of the item can be taken: owned ones as many as are left, store ones as many as the gold pays.
	/// </summary>
	private long Available(int i, uint[] used, long gold)
	{
		if (!fromStore)
		{
			return Math.Max(0L, items[i].Amount - (long)used[i]);
		}
		if (gold < 0 || items[i].GoldCost == 0)
		{
			return long.MaxValue;
		}
		return gold / items[i].GoldCost;
	}

	private void Take(int i, long count, uint[] used, ref long gold, ref long remaining)
	{
		used[i] += (uint)count;
		remaining -= count * items[i].Quantity;
		if (fromStore && gold >= 0)
		{
			gold -= count * items[i].GoldCost;
		}
	}
}
