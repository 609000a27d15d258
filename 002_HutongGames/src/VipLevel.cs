/*
 * Reads one VIP level's settings from a JSON node. Every value starts at zero or false and is set
 * only when its key is found; pointsNeeded comes from the top-level node and all others from its
 * benefits object. The benefits object is required, because it is read without a null check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VipLevel
{
	public VipLevel(SimpleJson.JSONNode obj)
	{
		PointsNedeed = 0;
		FreeSpeedUp = 0;
		DailyQuestsBonus = 0;
		AllianceQuestsBonus = 0;
		VipQuestsBonus = 0;
		AutoCompleteDailyQuests = false;
		AutoCompleteAllianceQuests = false;
		AutoCompleteVipQuests = false;
		SimpleJson.JSONNode benefits = obj.GetValue("benefits") as SimpleJson.JSONNode;
		Bonuses = new Dictionary<uint, string>();
		// A missing bonuses object leaves the dictionary empty rather than null.
		SimpleJson.JSONNode bonusesNode = benefits.GetValue("bonuses") as SimpleJson.JSONNode;
		if (bonusesNode != null)
		{
			using (IEnumerator<KeyValuePair<string, SimpleJson.JSONNode>> enumerator = bonusesNode.NodesWithKeys.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					// JSON keys are turned into uint bonus ids, and each value is stored as a
					// string.
					Bonuses.Add(ConvertJson.ToUInt32(enumerator.Current.Key), ConvertJson.ToString(enumerator.Current.Value));
				}
			}
		}
		object temp;
		if (obj.TryGetValue("pointsNeeded", out temp))
		{
			PointsNedeed = ConvertJson.ToUInt32(temp);
		}
		if (benefits.TryGetValue("freeSpeedUp", out temp))
		{
			FreeSpeedUp = ConvertJson.ToUInt32(temp);
		}
		if (benefits.TryGetValue("dailyQuestsBonus", out temp))
		{
			DailyQuestsBonus = ConvertJson.ToUInt32(temp as SimpleJson.JSONNode);
		}
		if (benefits.TryGetValue("allianceQuestsBonus", out temp))
		{
			AllianceQuestsBonus = ConvertJson.ToUInt32(temp as SimpleJson.JSONNode);
		}
		if (benefits.TryGetValue("vipQuestsBonus", out temp))
		{
			VipQuestsBonus = ConvertJson.ToUInt32(temp as SimpleJson.JSONNode);
		}
		// These flags depend only on whether the key exists: a value of false still turns the flag
		// on.
		if (benefits.TryGetValue("autoCompleteDailyQuests", out temp))
		{
			AutoCompleteDailyQuests = true;
		}
		if (benefits.TryGetValue("autoCompleteAllianceQuests", out temp))
		{
			AutoCompleteAllianceQuests = true;
		}
		if (benefits.TryGetValue("autoCompleteVipQuests", out temp))
		{
			AutoCompleteVipQuests = true;
		}
		if (benefits.TryGetValue("collectAll", out temp))
		{
			// CompleteAllQuests and CollectAllGifts are not in the defaults above, but as bools
			// they start false.
			CompleteAllQuests = true;
		}
		if (benefits.TryGetValue("collectAllAllianceGifts", out temp))
		{
			CollectAllGifts = true;
		}
	}

	public Dictionary<uint, string> Bonuses { get; private set; }

	public uint PointsNedeed { get; private set; }

	public uint FreeSpeedUp { get; private set; }

	public uint DailyQuestsBonus { get; private set; }

	public uint AllianceQuestsBonus { get; private set; }

	public uint VipQuestsBonus { get; private set; }

	public bool AutoCompleteDailyQuests { get; private set; }

	public bool AutoCompleteAllianceQuests { get; private set; }

	public bool AutoCompleteVipQuests { get; private set; }

	public bool CompleteAllQuests { get; private set; }

	public bool CollectAllGifts { get; private set; }
}
