using System.Linq;
using I2.Loc;
using UnityEngine;

/// <summary>
/// A row of how to score: the action and the points it gives.
/// </summary>
public class UIGameEventPointListing : MonoBehaviour
{
	public UILabel pointEventTitle;

	public UILabel points;

	/// <summary>
	/// Names one action by its term, "Event" and the capitalised key ("trainTier1" reads EventTrainTier1, with 1
	/// as {Amount}); a monster key reads EventDefeatMonster with the key's digits as {Lvl}.
	/// </summary>
	public void SetLocalization(string key, int value, GameEvent gameEvent)
	{
		if (key.Contains("Monster"))
		{
			pointEventTitle.text = ScriptLocalization.Get("EventDefeatMonster").Replace("{Lvl}", new string(key.Where(char.IsDigit).ToArray()));
		}
		else
		{
			pointEventTitle.text = ScriptLocalization.Get("Event" + Utils.UppercaseFirst(key)).Replace("{Amount}", "1");
		}
		points.text = Utils.FormatNumber(value);
	}

	public void SetDirect(string name, float pointsValue, WorldDominationEvent gameEvent)
	{
		pointEventTitle.text = name;
		points.text = Utils.FormatNumber((long)pointsValue);
	}
}
