/*
 * Models hero equipment: EquipmentItemDefinition parses one item's JSON into per-level costs and
 * bonuses, EquipmentItemState tracks a hero's copy of an item (level, owned count, equipped flag,
 * slot), and HeroEquipmentState holds the list of states plus a static table that maps server type
 * names to item keys and sprite placement. States find their definition by id in
 * Game.Instance.AvailableEquipmentItems, so definitions must be loaded before any state is
 * created. An equip session runs StoreInitialState, then EquipItem or RemoveItem, then
 * CommitModifiedState, which compares the stored and final items to decide which GameManager call
 * to send.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// One level's data: QuanityRequired is the number of item copies needed, and BonusesList pairs a
/// bonus type id, compared with Bonuses.Type in GetEquippedBonus, with its value.
/// </summary>
public class EquipmentLevel
{
	public int UpgradeTime;
	public int SilverCost;
	public int QuanityRequired;
	public List<KeyValuePair<int, float>> BonusesList;
}

public class EquipmentItemDefinition
{
	public int EquipmentId { get; private set; }
	public string Name { get; private set; }
	public string ItemType { get; private set; }
	public string ItemGroup { get; private set; }
	public EquipmentLevel[] Levels { get; private set; }
	public int MaxLevel { get; private set; }

	public EquipmentItemDefinition Init(SimpleJson.JSONNode equipmentItem)
	{
		EquipmentId = ConvertJson.ToInt32(equipmentItem.GetValue("id"));
		Name = ConvertJson.ToString(equipmentItem.GetValue("name"));
		// The JSON type, for example "Helmet", is matched against server_key in
		// EquipmentConfigurationSettings and replaced by that entry's Item_key ("helmet"); First
		// throws if no entry matches.
		ItemType =
			HeroEquipmentState.EquipmentConfigurationSettings.First(
				x => x.server_key == ConvertJson.ToString(equipmentItem.GetValue("type")))
				.Item_key;
		ItemGroup = ConvertJson.ToString(equipmentItem.GetValue("group"));
		MaxLevel = ConvertJson.ToInt32(equipmentItem.GetValue("maxLevel"));
		object levels;
		var levelsList = new List<EquipmentLevel>();
		equipmentItem.TryGetValue("levels", out levels);
		// Level entries are keyed "1" to MaxLevel, and a missing key is skipped, so Levels[0]
		// holds level 1 and indices line up with levels only when none are missing.
		for (int i = 1; i <= MaxLevel; i++)
		{
			object level;
			(levels as SimpleJson.JSONNode).TryGetValue(i.ToString(), out level);
			if (level != null)
			{
				var levelNode = level as SimpleJson.JSONNode;
				var eqLevel = new EquipmentLevel();
				eqLevel.UpgradeTime = ConvertJson.ToInt32(levelNode.GetValue("time"));
				eqLevel.SilverCost = ConvertJson.ToInt32(levelNode.GetValue("silver"));
				eqLevel.QuanityRequired = ConvertJson.ToInt32(levelNode.GetValue("requirements"));
				object bonuses;
				levelNode.TryGetValue("bonuses", out bonuses);
				eqLevel.BonusesList = new List<KeyValuePair<int, float>>();
				// Each bonus key is parsed as an int bonus type and its value as a float.
				foreach (var bonus in (bonuses as SimpleJson.JSONNode).NodesWithKeys)
				{
					eqLevel.BonusesList.Add(new KeyValuePair<int, float>(ConvertJson.ToInt32(bonus.Key),
						ConvertJson.ToFloat(bonus.Value)));
				}
				levelsList.Add(eqLevel);
			}
		}
		Levels = levelsList.ToArray();
		return this;
	}

	/// <summary>
	/// Returns the copies needed to reach the next level, because Levels[currentLevel] is level
	/// currentLevel+1: with MaxLevel 5, currentLevel 2 reads the level 3 entry and currentLevel 5
	/// returns 0.
	/// </summary>
	public int GetRequiredQuantity(int currentLevel)
	{
		return MaxLevel > currentLevel ? Levels[currentLevel].QuanityRequired : 0;
	}
}


public class EquipmentItemState
{
	public int EquipmentId { get; private set; }
	public int CurrentLevel { get; private set; }
	public int ItemsOwned { get; private set; }
	public bool IsEquipped { get; private set; }
	public string ItemTypeKey { get; private set; }

	public int SlotId { get; set; }

	/// <summary>
	/// ItemTypeKey is resolved through GetItemDefinition, so the definition for equipmentId must
	/// already be in Game.Instance.AvailableEquipmentItems.
	/// </summary>
	public EquipmentItemState Init(int equipmentId, int currentLevel, int itemsOwned, bool isEquipped, int slotId)
	{
		EquipmentId = equipmentId;
		CurrentLevel = currentLevel;
		ItemsOwned = itemsOwned;
		IsEquipped = isEquipped;
		ItemTypeKey = GetItemDefinition().ItemType;
		SlotId = slotId;
		return this;
	}

	public void UpdateOwnedItems(int ownedItems)
	{
		ItemsOwned = ownedItems;
	}

	public bool IsUpgradeAvailable
	{
		get
		{
			var requiredItems = GetItemDefinition().GetRequiredQuantity(CurrentLevel);
			// Needs strictly more copies than required: with 3 required, 3 owned gives false and 4
			// gives true; at max level the requirement is 0, so the result is false.
			return requiredItems > 0 && ItemsOwned > requiredItems;
		}
	}

	public EquipmentItemDefinition GetItemDefinition()
	{
		// Searches the game's definition list on each call; First throws if the id is not there.
		return Game.Instance.AvailableEquipmentItems.First(x => x.EquipmentId == EquipmentId);
	}

	public void Equip()
	{
		IsEquipped = true;
	}

	public void Unequip()
	{
		IsEquipped = false;
	}

	public void Upgrade()
	{
		CurrentLevel++;
	}

	/// <summary>
	/// Spends the copies for the next level by reading CurrentLevel, so it must run before Upgrade,
	/// otherwise the cost of the level after that would be taken.
	/// </summary>
	public void SendUpgradeStart()
	{
		ItemsOwned -= GetItemDefinition().GetRequiredQuantity(CurrentLevel);
	}
}


public class HeroEquipmentState
{
	/// <summary>
	/// Set only by ReloadEquipment; until then it is null and UpdateEquipmentState, EquipItem and
	/// StoreInitialState would throw.
	/// </summary>
	public List<EquipmentItemState> CurrentEquipmentItems { get; private set; }
	/// <summary>
	/// Last item passed to EquipItem in the current session; cleared by StoreInitialState and
	/// CommitModifiedState.
	/// </summary>
	public EquipmentItemState ItemJustEquiped { get; set; }
	/// <summary>
	/// The item of the edited type that was equipped when StoreInitialState ran, or null if none
	/// was.
	/// </summary>
	private EquipmentItemState ItemAlreadyEquiped { get; set; }

	private const float equipmentSpritesScale = 0.85f;
	/// <summary>
	/// Set by RemoveItem when the initially equipped item is taken off; reset only by
	/// StoreInitialState.
	/// </summary>
	private bool equipedItemWasUnequipped;

	public static Dictionary<int, string> EquipmentGroups = new Dictionary<int, string>()
	{ { 1, "set1" }, { 2, "set2" }, { 3, "set3" }, { 4, "set4" }, { 5, "set5" }, { 6, "set6" } };

	/// <summary>
	/// One entry per equipment type with sprite key, item key, server key, depth, sprite elements
	/// and slot; the two accessory entries differ only in SlotId, 1 and 2.
	/// </summary>
	public static EquipmentItemSprite[] EquipmentConfigurationSettings =
	{
		new EquipmentItemSprite("helm", "helmet", "Helmet", 9, new[]
		{
			new EquipmentItemSprite.SpriteElement(3, 247, 3, 247, 3, 247, 3, 247)
		}),
		new EquipmentItemSprite("coat", "bodyarmor", "BodyArmor", 9, new[]
		{
			new EquipmentItemSprite.SpriteElement(22, 9, 23, 8, 23, 8, 23, 8)
		}),
		new EquipmentItemSprite("boots", "boots", "Boots", 9, new[]
		{
			new EquipmentItemSprite.SpriteElement(1, -303, 1, -303, 1, -303, 1, -303)
		}),
		new EquipmentItemSprite("pants", "gauntlets", "Gauntlet", 9, new[]
		{
			new EquipmentItemSprite.SpriteElement(18, -126, 18, -126, 18, -126, 18, -126)
		}),
		new EquipmentItemSprite("weapon", "weapon", "Weapon", 9, new[]
		{
			new EquipmentItemSprite.SpriteElement(-77, -43, -101, -82, -101, -82, 69, -184)
				.SetDepth(10, 0)
				.SetDepth(10, 1)
				.SetDepth(10, 2)
				.SetDepth(12, 3)
		}),
		new EquipmentItemSprite("accessory", "accessory", "Accessory", 9, new EquipmentItemSprite.SpriteElement[] {}, 1),
		new EquipmentItemSprite("accessory", "accessory", "Accessory", 9, new EquipmentItemSprite.SpriteElement[] {}, 2)
	};

	public struct EquipmentItemSprite
	{
		public string Sprite_key;
		public string Item_key;
		public string server_key;
		public int Depth;
		public SpriteElement[] Elements;
		public int SlotId;

		public EquipmentItemSprite(string spriteKey, string itemKey, string serverKey, int depth,
			SpriteElement[] elements, int slotId = 1)
		{
			Sprite_key = spriteKey;
			Item_key = itemKey;
			server_key = serverKey;
			Depth = depth;
			Elements = elements;
			SlotId = slotId;
		}

		public struct SpriteElement
		{
			public int Index;
			public Vector2[] PositionsEquipmentGroup;
			public float[] Scales;
			public int[] Depths;

			/// <summary>
			/// Four x/y pairs give positions for groups 1 to 4, and groups 5 and 6 reuse the first
			/// pair; every scale starts at 0.85 and every depth at the depth argument, -1 by
			/// default.
			/// </summary>
			public SpriteElement(
				int x1, int y1,
				int x2, int y2,
				int x3, int y3,
				int x4, int y4,
				int index = 0, int depth = -1)
			{
				Scales = new float[6];
				Depths = new int[6];
				Index = index;
				PositionsEquipmentGroup = new Vector2[6];
				PositionsEquipmentGroup[0] = new Vector2(x1, y1);
				PositionsEquipmentGroup[1] = new Vector2(x2, y2);
				PositionsEquipmentGroup[2] = new Vector2(x3, y3);
				PositionsEquipmentGroup[3] = new Vector2(x4, y4);
				PositionsEquipmentGroup[4] = new Vector2(x1, y1);
				PositionsEquipmentGroup[5] = new Vector2(x1, y1);

				Scales[0] = equipmentSpritesScale;
				Scales[1] = equipmentSpritesScale;
				Scales[2] = equipmentSpritesScale;
				Scales[3] = equipmentSpritesScale;
				Scales[4] = equipmentSpritesScale;
				Scales[5] = equipmentSpritesScale;

				Depths[0] = depth;
				Depths[1] = depth;
				Depths[2] = depth;
				Depths[3] = depth;
				Depths[4] = depth;
				Depths[5] = depth;
			}

			public SpriteElement SetScale(float scale, int index)
			{
				Scales[index] = scale;
				return this;
			}

			/// <summary>
			/// SpriteElement is a struct, so this returns a copy, but the copy shares the same
			/// Depths array; chained calls like the weapon entry's therefore all write into one
			/// array (there indices 0 to 2 get 10, index 3 gets 12, and 4 and 5 stay -1).
			/// </summary>
			public SpriteElement SetDepth(int depth, int index)
			{
				Depths[index] = depth;
				return this;
			}
		}
	}

	/// <summary>
	/// Adds amount copies: an unknown id creates a new unequipped state at level 1 in slotId, while
	/// a known id only grows ItemsOwned and keeps its slot.
	/// </summary>
	public void UpdateEquipmentState(EquipmentItemDefinition eqDefinition, int amount, int slotId = 1)
	{
		var currentEquipmentItem =
			CurrentEquipmentItems.FirstOrDefault(x => x.EquipmentId == eqDefinition.EquipmentId);
		if (currentEquipmentItem == null)
		{
			currentEquipmentItem = new EquipmentItemState().Init(eqDefinition.EquipmentId, 1, amount,
				false, slotId);
			CurrentEquipmentItems.Add(currentEquipmentItem);
		}
		else
		{
			currentEquipmentItem.UpdateOwnedItems(currentEquipmentItem.ItemsOwned + amount);
		}
	}

	public void ReloadEquipment(List<EquipmentItemState> items)
	{
		CurrentEquipmentItems = items;
	}

	/// <summary>
	/// Filters on ItemType, which holds item keys such as "helmet", not server keys.
	/// </summary>
	public int[] AvailableEquipmentIds(string itemType)
	{
		return Game.Instance.AvailableEquipmentItems.Where(x => x.ItemType == itemType).Select(x => x.EquipmentId).ToArray();
	}

	/// <summary>
	/// The slot is set before the loop so the filter matches the target slot; the loop unequips
	/// every item of the same type there, itemState included if it is in the list, and Equip then
	/// turns it back on.
	/// </summary>
	public void EquipItem(EquipmentItemState itemState, int slotId = 1)
	{
		itemState.SlotId = slotId;
		foreach (var item in CurrentEquipmentItems.Where(x => x.ItemTypeKey == itemState.ItemTypeKey && x.SlotId == itemState.SlotId))
		{
			item.Unequip();
		}
		itemState.Equip();
		ItemJustEquiped = itemState;
	}

	/// <summary>
	/// Flags the session's initial item as removed so CommitModifiedState can send the unequip.
	/// </summary>
	public void RemoveItem(EquipmentItemState itemState, int slotId = 1)
	{
		itemState.Unequip();
		if (ItemAlreadyEquiped != null && itemState.EquipmentId == ItemAlreadyEquiped.EquipmentId)
		{
			equipedItemWasUnequipped = true;
		}
	}

	/// <summary>
	/// Starts an edit session for one item type: clears the session flags and remembers which item
	/// of that type is equipped now.
	/// </summary>
	public void StoreInitialState(string itemTypeKey)
	{
		ItemJustEquiped = null;
		equipedItemWasUnequipped = false;
		ItemAlreadyEquiped = CurrentEquipmentItems.FirstOrDefault(x => x.ItemTypeKey == itemTypeKey && x.IsEquipped);
	}

	/// <summary>
	/// With isPreset true no GameManager call is sent; ItemJustEquiped is cleared in every case.
	/// </summary>
	public void CommitModifiedState(bool isPreset = false)
	{
		if (!isPreset)
		{
			// An equipped item that differs from the initial one is sent as an equip; re-equipping
			// the initial item sends nothing.
			if (ItemJustEquiped != null && (ItemAlreadyEquiped == null || ItemJustEquiped.EquipmentId != ItemAlreadyEquiped.EquipmentId)) //equiped a new item
			{
				GameManager.Instance.EquipEquipment(ItemJustEquiped.EquipmentId, ItemJustEquiped.SlotId);
			}
			else if (ItemAlreadyEquiped != null && ((ItemJustEquiped != null && ItemJustEquiped.EquipmentId != ItemAlreadyEquiped.EquipmentId) ||
									   (ItemJustEquiped == null && equipedItemWasUnequipped))) //unequiped current item
			{
				// Since a differing ItemJustEquiped already takes the first branch, this runs when
				// nothing was equipped in the session and the initial item was removed.
				GameManager.Instance.UnequipEquipment(ItemAlreadyEquiped.EquipmentId, ItemAlreadyEquiped.SlotId);
			}
		}
		ItemJustEquiped = null;
	}

	/// <summary>
	/// Reads the equipment of Game.Instance.HeroCurrentEquipment, not of this instance; for each
	/// equipped item it adds the bonuses of the requested type from Levels[CurrentLevel - 1], so
	/// two equipped items giving 5 and 2.5 return 7.5.
	/// </summary>
	public float GetEquippedBonus(Bonuses.Type bonusType)
	{
		var sum =
			Game.Instance.HeroCurrentEquipment.CurrentEquipmentItems.Where(q => q.IsEquipped)
				.Sum(
					x =>
						x.GetItemDefinition().Levels[x.CurrentLevel - 1].BonusesList.Where(u => u.Key == (int) bonusType)
							.Sum(i => i.Value));
		return sum;
	}
}
