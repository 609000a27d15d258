/*
 * Holds one event's flag counts and per-faction bonuses parsed from JSON. As a side effect of
 * parsing, it updates the game-wide maximum and the max-flags prompt state.
 */
using UnityEngine;
using SimpleJson;
using System.Collections.Generic;

public class ItemFlags
{
	private int m_EventID;
	private int m_TotalFlags;
	private int m_CurrentFlags;
	private int m_MaxFlags;

	public Dictionary<int, float> FactionBonuses = new Dictionary<int, float>();

	public ItemFlags()
	{
	}

	public ItemFlags(JSONNode json)
	{
		m_EventID = ConvertJson.ToInt32(json.GetValue("id"));
		// Counts are read as doubles and cast, so 12.7 becomes 12.
		m_TotalFlags = (int)ConvertJson.ToDouble(json.GetValue("totalFlags"));
		m_CurrentFlags = (int)ConvertJson.ToDouble(json.GetValue("currentFlags"));
		// This compares against the maximum already stored in Game, before this JSON's maxFlags is
		// applied; when the count is below it, the max-flags prompt is unblocked.
		if (m_CurrentFlags < Game.Instance.MaxFlags)
		{
			GameManager.Instance.shouldBlockMaxFlagsPrompt = false;
		}
		object obj;
        if (json.TryGetValue("maxFlags", out obj))
        {
			// Writes the shared Game value too, which the flag counters read.
			m_MaxFlags = Game.Instance.MaxFlags = ConvertJson.ToInt32(obj);
        }
		if (json.TryGetValue("factionBonuses", out obj))
		{
			FactionBonuses = new Dictionary<int, float>();
			var factionBonusesDictionary = obj as JSONNode;
			if (factionBonusesDictionary != null)
			{
				foreach (var kpv in factionBonusesDictionary.NodesWithKeys) 
				{
					int factionID = ConvertJson.ToInt32(kpv.Key);
					float factionBonus = ConvertJson.ToFloat(kpv.Value);
					// Bonuses are scaled by 100, so 0.15 is stored as 15; keys that parse to the
					// same ID are added together.
					factionBonus *= 100;
					if (FactionBonuses.ContainsKey(factionID))
					{
						FactionBonuses[factionID] += factionBonus;
					}
					else 
					{
						FactionBonuses.Add (factionID, factionBonus);
					}
				}
			}
		}
	}

	public int EventID
	{
		get { return m_EventID; }
	}

	public int TotalFlags
	{
		get { return m_TotalFlags; }
	}

	public int CurrentFlags
	{
		get { return m_CurrentFlags; }
	}

	public int MaxFlags
	{
		get { return m_MaxFlags; }
	}
}
