/*
 * Describes a special-category shop item for changing faction. It takes its quantity from the
 * JSON, supplies a fixed icon and localized text, and sets up a UIItem's buttons for display or
 * purchase.
 */
using UnityEngine;
using SimpleJson;
using I2.Loc;

public class ItemChangeFaction : Item
{
	public ItemChangeFaction(JSONNode itemObject)
	{
		ItemCategory = ItemsHandler.ItemCategory.Special;
		
		object obj;
		// Amount is optional; when it is missing, Quantity keeps whatever value it already has.
		if (itemObject.TryGetValue("amount", out obj))
		{
			Quantity = ConvertJson.ToUInt32(obj);
		}
	}

	public override string GetIconSpriteName()
	{
		return "change_faction_icon";
	}
	
	public override string GetTitle()
	{
		return ScriptLocalization.Get("ChangeFaction");
	}
	
	public override string GetDescription()
	{
		return ScriptLocalization.Get("ChangeFactionDescription");
	}
	
	public override void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
	{
		// Passes false whatever the caller asked, so no use button is requested for display.
		base.SetItemForDisplay(uiItem, false);
		uiItem.SetIconSize(92, 92);
		uiItem.SetInfoButtonState(true);
		if (uiItem.infoButton != null)
		{
			EventDelegate.Add(uiItem.infoButton.onClick, delegate
			{
				GameManager.Instance.ShowGeneralModal(ScriptLocalization.BookOfWar, string.Empty, ScriptLocalization.WarScrollsInformation, true);
			});	
		}
	}

	public override void SetItemForBuy (UIItem uiItem)
	{
		base.SetItemForBuy (uiItem);
		uiItem.SetBuyButtonState (true);
		if (uiItem.purchaseButton != null) 
		{
			EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyItem);
		}
		uiItem.SetUseButtonState (false);
	}

	/// <summary>
	/// Buy-and-use falls back to the buy-only setup.
	/// </summary>
	public override void SetItemForBuyAndUse (UIItem uiItem)
	{
		SetItemForBuy (uiItem);
	}
}
