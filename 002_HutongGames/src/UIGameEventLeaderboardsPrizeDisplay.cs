using SimpleJson;
using UnityEngine;

/// <summary>
/// A prize row of an event's leaders block: an item ({"id", "amount"}) for players, an alliance gift
/// ({"giftType", "amount"}) for alliances.
/// </summary>
public class UIGameEventLeaderboardsPrizeDisplay : MonoBehaviour
{
	public UISprite icon;

	public UILabel title;

	public UILabel amount;

	public UIWidget border;

	public void SetItem(JSONNode data)
	{
		Item item = Game.Instance.Items.GetItem(ConvertJson.ToString(data.GetValue("id")));
		icon.spriteName = item.GetIconSpriteName();
		title.text = item.GetTitle();
		amount.text = Utils.FormatNumber(ConvertJson.ToInt64(data.GetValue("amount")));
	}

	public void SetGift(JSONNode data)
	{
		icon.spriteName = "alliance_gift";
		title.text = I2.Loc.ScriptLocalization.Get("AllianceGift" + ConvertJson.ToString(data.GetValue("giftType")));
		amount.text = Utils.FormatNumber(ConvertJson.ToInt64(data.GetValue("amount")));
	}
}
