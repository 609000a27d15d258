/*
 * A special item whose JSON "category" string becomes ItemName and whose optional "amount" becomes
 * Quantity. ItemName builds the localization keys and the icon sprite name, and Quantity is shown
 * in the title, description and icon label. Each of the three UI setup methods runs the base
 * setup, then SetUpSprites, then wires buttons whose handlers run through HandleItemIfPossible.
 * After use, a notification reports the used item's quantity.
 */
using System;
using I2.Loc;

public class ItemLordXp : Item
{
	public ItemLordXp(SimpleJson.JSONNode itemObject)
	{
		itemObject.TryGetValue("category", out object obj);
		ItemName = ConvertJson.ToString(obj);
		ItemCategory = ItemsHandler.ItemCategory.Special;
		// Quantity stays 1 when the JSON has no "amount" key.
		Quantity = 1u;
		if (itemObject.TryGetValue("amount", out obj))
		{
			Quantity = ConvertJson.ToUInt32(obj);
		}
	}

	public string ItemName { get; private set; }

	public override string GetTitle()
	{
		// For example, ItemName "lordXp" with Quantity 5000 looks up "lordXpItemTitle" and puts
		// Utils.FormatNumber(5000) in place of {POINTS}. The title passes 40 to the right-to-left
		// fix, and the description passes 20.
		string text = ScriptLocalization.Get(ItemName + "ItemTitle", false).Replace("{POINTS}", Utils.FormatNumber(Quantity));
		if (LocalizationManager.IsRight2Left)
		{
			text = LocalizationManager.ApplyRTLfix(text, 40, false);
		}
		return text;
	}

	public override string GetDescription()
	{
		string text = ScriptLocalization.Get(ItemName + "ItemDescription", false).Replace("{POINTS}", Utils.FormatNumber(Quantity));
		if (LocalizationManager.IsRight2Left)
		{
			text = LocalizationManager.ApplyRTLfix(text, 20, false);
		}
		return text;
	}

	public override void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
	{
		base.SetItemForDisplay(uiItem, useButtonVisible);
		SetUpSprites(uiItem);
		uiItem.SetIconSize(92, 92);
		uiItem.SetInfoButtonState(visible: false);
		// Old handlers are cleared so that setting up the same UIItem again does not stack use
		// handlers.
		uiItem.useButton.onClick.Clear();
		if (uiItem.useButton)
		{
			EventDelegate.Add(uiItem.useButton.onClick, delegate
			{
				HandleItemIfPossible(uiItem, uiItem.UseItem);
			});
		}
	}

	public override void SetItemForBuy(UIItem uiItem)
	{
		base.SetItemForBuy(uiItem);
		SetUpSprites(uiItem);
		if (uiItem.purchaseButton)
		{
			uiItem.purchaseButton.onClick.Clear();
			EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyItem);
		}
		if (uiItem.useButton)
		{
			EventDelegate.Add(uiItem.useButton.onClick, delegate
			{
				HandleItemIfPossible(uiItem, uiItem.UseItem);
			});
			uiItem.SetUseButtonState(visible: true);
		}
		// Amount, not Quantity, controls this button, so the use button is disabled while Amount
		// is 0.
		uiItem.useButton.isEnabled = !(Amount <= 0);
	}

	public override void SetItemForBuyAndUse(UIItem uiItem)
	{
		base.SetItemForBuyAndUse(uiItem);
		SetUpSprites(uiItem);
		if (uiItem.purchaseButton)
		{
			uiItem.purchaseButton.onClick.Clear();
			EventDelegate.Add(uiItem.purchaseButton.onClick, delegate
			{
				HandleItemIfPossible(uiItem, uiItem.BuyAndUseItem);
			});
		}
	}

	/// <summary>
	/// The action runs with no condition attached.
	/// </summary>
	private void HandleItemIfPossible(UIItem uiItem, Action action)
	{
		action();
	}

	public override string GetIconSpriteName()
	{
		return ItemName + "Item";
	}

	private void SetUpSprites(UIItem uiItem)
	{
		// The checks go from the highest threshold down: 20,000,000 gets Special2, 5,000,000 gets
		// Special, and 2,000,000 or less keeps the base background. The label is set in every
		// case.
		if (Quantity > 10000000)
		{
			uiItem.SetIconBackgroundSpecial2();
		}
		else if (Quantity > 2000000)
		{
			uiItem.SetIconBackgroundSpecial();
		}
		uiItem.SetSpecialLabelBig(string.Empty + Utils.FormatNumberKilo(Quantity));
	}

	public override void AfterUseItem(Item item, uint amount, Response response)
	{
		// The count comes from the item passed in, not from this instance.
		UINotification.Instance.Show(ScriptLocalization.ConfirmationGetItemTitle, ScriptLocalization.XpPointsAddedNotification.Replace("{AMOUNT_XP_POINTS}", Utils.FormatNumber(item.Quantity)), "lordXpItem");
	}
}
