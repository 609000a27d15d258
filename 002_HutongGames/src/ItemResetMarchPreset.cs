/*
 * A single-use special item that ignores its JSON argument and always holds Quantity 1. Its sprite
 * name, title and description are fixed. SetItemForDisplay shows an info button that opens a modal
 * with the item's title and description. SetItemForBuy and SetItemForBuyAndUse attach BuyItem or
 * BuyAndUseItem to the purchase button and hide the use button. CheckForConfirmationBeforeUse
 * prepares the shared confirmation modal so that confirming calls UIItem.UseItem.
 */
using I2.Loc;

public class ItemResetMarchPreset : Item
{
	public ItemResetMarchPreset(SimpleJson.JSONNode itemObject)
	{
		ItemCategory = ItemsHandler.ItemCategory.Special;
		Quantity = 1u;
	}

	public override bool CanUseMultiple => false;

	public override string GetIconSpriteName()
	{
		return "resetMarchPreset";
	}

	public override string GetTitle()
	{
		return ScriptLocalization.ResetMarchPresetItem;
	}

	public override string GetDescription()
	{
		// The description is looked up with the extra arguments true and 50, while the title is
		// read directly from a ScriptLocalization property.
		return ScriptLocalization.Get("ResetMarchPresetItemDescription", true, 50);
	}

	private void CheckForConfirmationBeforeUse(UIItem uiItem)
	{
		// The confirm callback uses the item and then closes the modal, while the cancel callback
		// only closes it. Show is called after SetValues so that the modal opens already filled.
		GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(delegate
		{
			uiItem.UseItem();
			GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
		}, GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal, ScriptLocalization.ResetHeroSkillTreeConfirmationTitle, ScriptLocalization.ResetHeroSkillTreeConfirmationDescription, false);
		UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject, 0f, true);
	}

	public override void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
	{
		// useButtonVisible is not forwarded, and the base always receives false.
		base.SetItemForDisplay(uiItem, false);
		uiItem.SetIconSize(92, 92);
		uiItem.SetInfoButtonState(visible: true);
		if (uiItem.infoButton)
		{
			EventDelegate.Add(uiItem.infoButton.onClick, delegate
			{
				GameManager.Instance.ShowGeneralModal(ScriptLocalization.ResetMarchPresetItem, string.Empty, ScriptLocalization.ResetMarchPresetItemDescription, true);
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
		uiItem.SetUseButtonState(visible: false);
	}

	public override void SetItemForBuyAndUse(UIItem uiItem)
	{
		base.SetItemForBuyAndUse(uiItem);
		if (uiItem.purchaseButton)
		{
			EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyAndUseItem);
		}
		// Both shop modes hide the use button after wiring the purchase button.
		uiItem.SetUseButtonState(visible: false);
	}
}
