/*
 * A special item that always has Quantity 1 and cannot be used several at once. The JSON argument
 * is never read. The sprite, title and description are fixed. In display mode, the info button
 * opens a general modal with the item's texts. In both shop modes, only the purchase button is
 * wired and the use button is hidden. CheckForConfirmationBeforeUse builds a confirm-or-cancel
 * modal around UIItem.UseItem.
 */
using I2.Loc;

public class ItemResetHeroPreset : Item
{
	public ItemResetHeroPreset(SimpleJson.JSONNode itemObject)
	{
		ItemCategory = ItemsHandler.ItemCategory.Special;
		Quantity = 1u;
	}

	public override bool CanUseMultiple => false;

	public override string GetIconSpriteName()
	{
		return "resetHeroPreset";
	}

	public override string GetTitle()
	{
		return ScriptLocalization.ResetHeroPresetItem;
	}

	public override string GetDescription()
	{
		// Unlike the title, the description is fetched through Get with the extra arguments true
		// and 50.
		return ScriptLocalization.Get("ResetHeroPresetItemDescription", true, 50);
	}

	private void CheckForConfirmationBeforeUse(UIItem uiItem)
	{
		// Confirming uses the item and then closes the modal, while cancelling only closes it. The
		// values must be set before Show so that the modal opens with these texts and callbacks.
		GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(delegate
		{
			uiItem.UseItem();
			GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
		}, GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal, ScriptLocalization.ResetHeroSkillTreeConfirmationTitle, ScriptLocalization.ResetHeroSkillTreeConfirmationDescription, false);
		UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject, 0f, true);
	}

	public override void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
	{
		// The caller's useButtonVisible is ignored, and false is always passed to the base.
		base.SetItemForDisplay(uiItem, false);
		uiItem.SetIconSize(92, 92);
		uiItem.SetInfoButtonState(visible: true);
		if (uiItem.infoButton)
		{
			EventDelegate.Add(uiItem.infoButton.onClick, delegate
			{
				GameManager.Instance.ShowGeneralModal(ScriptLocalization.ResetHeroPresetItem, string.Empty, ScriptLocalization.ResetHeroPresetItemDescription, true);
			});
		}
	}

	public override void SetItemForBuy(UIItem uiItem)
	{
		base.SetItemForBuy(uiItem);
		if (uiItem.purchaseButton)
		{
			EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyItem);
		}
		// The use button stays hidden in both shop modes, so buying is the only action wired
		// there.
		uiItem.SetUseButtonState(visible: false);
	}

	public override void SetItemForBuyAndUse(UIItem uiItem)
	{
		base.SetItemForBuyAndUse(uiItem);
		if (uiItem.purchaseButton)
		{
			EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyAndUseItem);
		}
		uiItem.SetUseButtonState(visible: false);
	}
}
