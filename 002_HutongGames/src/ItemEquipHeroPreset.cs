/*
 * Describes a special hero-preset item. The JSON is ignored and Quantity is fixed at 1. Display
 * adds an info modal. The buy paths wire the purchase button either to buying or to buying and
 * using, and hide the use button in both cases.
 */
using UnityEngine;
using SimpleJson;
using I2.Loc;

public class ItemEquipHeroPreset : Item
{
	public ItemEquipHeroPreset(JSONNode itemObject)
	{
		ItemCategory = ItemsHandler.ItemCategory.Special;
		Quantity = 1;
	}

	public override bool CanUseMultiple
	{
		get { return false; }
	}

	public override string GetIconSpriteName ()
	{
		return "useHeroPreset";
	}
	
	public override string GetTitle()
	{
		return ScriptLocalization.EquipHeroPresetItem;
	}
	
	public override string GetDescription()
	{
		return ScriptLocalization.Get("EquipHeroPresetItemDescription", true, 50);
	}

	private void CheckForConfirmationBeforeUse(UIItem uiItem)
	{
		// Confirm runs UseItem and then closes the modal, while cancel only closes it. The values
		// are set before the modal is shown, so its buttons act on this UIItem.
		GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(delegate {
			uiItem.UseItem();
			GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
		}, delegate {
			GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
		}, ScriptLocalization.ResetHeroSkillTreeConfirmationTitle, ScriptLocalization.ResetHeroSkillTreeConfirmationDescription, false);
		UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject);
	}

	public override void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
	{
		base.SetItemForDisplay(uiItem, false);
		uiItem.SetIconSize(92, 92);
		uiItem.SetInfoButtonState(true);
		if (uiItem.infoButton != null)
		{
			EventDelegate.Add(uiItem.infoButton.onClick, delegate
			{
				GameManager.Instance.ShowGeneralModal(ScriptLocalization.EquipHeroPresetItem, string.Empty, ScriptLocalization.EquipHeroPresetItemDescription, true);
			});	
		}
	}
	
	public override void SetItemForBuy (UIItem uiItem)
	{
		base.SetItemForBuy (uiItem);
		if (uiItem.purchaseButton != null) 
		{
			EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyItem);
		}
		uiItem.SetUseButtonState (false);
	}

	public override void SetItemForBuyAndUse (UIItem uiItem)
	{
		// The base setup runs first, then the purchase click is also wired to BuyAndUseItem.
		base.SetItemForBuyAndUse (uiItem);
		if (uiItem.purchaseButton != null) 
		{
			EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyAndUseItem);
		}
		uiItem.SetUseButtonState (false);
	}
}
