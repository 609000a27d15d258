/*
 * Defines the rename item, a single special-category item with a fixed icon and localized texts,
 * whose UI setup wires the info button to a description modal and the purchase button to buying,
 * or buying and using, with the use button hidden.
 */
using I2.Loc;

/// <summary>
/// Item use to change name
/// </summary>
public class ItemChangeName : Item
{
    public ItemChangeName(SimpleJson.JSONNode itemObject)
    {
        ItemCategory = ItemsHandler.ItemCategory.Special;
        Quantity = 1;
    }

    public override bool CanUseMultiple
    {
        get { return false; }
    }

    public override string GetIconSpriteName()
    {
        return "playerRenameItem";
    }

    public override string GetTitle()
    {
        return ScriptLocalization.playerRenameItemName;
    }

    public override string GetDescription()
    {
        return ScriptLocalization.Get("playerRenameItemDescription", true, 50);
    }

    /// <summary>
    /// Fills the shared confirmation modal so that confirming uses the item through uiItem and
    /// closes the modal while cancelling only closes it, then shows the modal through UIModal.
    /// </summary>
    private void CheckForConfirmationBeforeUse(UIItem uiItem)
    {
        GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(
            () => { uiItem.UseItem(); GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal(); },
            GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal,
            ScriptLocalization.ResetHeroSkillTreeConfirmationTitle,
            ScriptLocalization.ResetHeroSkillTreeConfirmationDescription
        );

        UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject);
    }

    /// <summary>
    /// The info button opens a general modal with the rename title and description.
    /// </summary>
    public override void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
    {
        base.SetItemForDisplay(uiItem);
        uiItem.SetIconSize(92, 92);
        uiItem.SetInfoButtonState(true);
        if (uiItem.infoButton != null)
            EventDelegate.Add(uiItem.infoButton.onClick, () => GameManager.Instance.ShowGeneralModal(ScriptLocalization.playerRenameItemName, string.Empty, ScriptLocalization.Get("playerRenameItemDescription")  ));
    }

    /// <summary>
    /// In buy mode the purchase button only buys, and the use button stays hidden.
    /// </summary>
    public override void SetItemForBuy(UIItem uiItem)
    {
        base.SetItemForBuy(uiItem);
        if (uiItem.purchaseButton != null)
            EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyItem);
        uiItem.SetUseButtonState(false);
    }

    /// <summary>
    /// Same as buy mode, except the purchase calls BuyAndUseItem so the item is used right after
    /// buying.
    /// </summary>
    public override void SetItemForBuyAndUse(UIItem uiItem)
    {
        base.SetItemForBuyAndUse(uiItem);
        if (uiItem.purchaseButton != null)
            EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyAndUseItem);
        uiItem.SetUseButtonState(false);
    }
}
