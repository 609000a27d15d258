/*
 * Drives one supply slot into one of four looks: holding an item, empty, locked but ready to
 * unlock, or not available. When a held item has time left, a coroutine counts it down once a
 * second and empties the slot when it runs out. A click on a slot that is ready to unlock opens a
 * warning with a route to research. Any other click opens the supply chooser for this slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;

/// <summary>
/// UIHeroSupply
/// Script for a Hero supply slot
/// </summary>
public class UIHeroSupply : MonoBehaviour
{
    public UISprite itemIcon;
    public UISprite isAvailableIcon;
    public UISprite isLockedIcon;
    public UISprite backgroundSprite;
    public UILabel levelLabel;
    public UILabel timerLabel;
    public UIButton button;

    public Color defaultTint;
    public Color lockedTint;
    public Color upgradeTint;

    public int slotIndex;

    /// <summary>
    /// Set by SetItemAvailableForUnlock and cleared by SetSupplyItem and SetEmpltyItem. It decides
    /// what OnOpenEquipClick does.
    /// </summary>
    private bool isAvailableForUnlock;
    /// <summary>
    /// Seconds left on the equipped item, counted down by updateTimerIEnum.
    /// </summary>
    private float remainingTime;

    public void SetSupplyItem(SuppliesItemState _equippedItem)
    {
        bool isUpgradeAvailable = false;
        isAvailableForUnlock = false;
        // The slot's countdown, if any, is replaced by the new item's.
        StopAllCoroutines();
        remainingTime = 0;
        if(_equippedItem != null)
        {
            // Looks for a copy of the same supply at the same level that is in slot 0 and has
            // FinishAt below zero, and takes its upgrade flag.
            SuppliesItemState item = Game.Instance.HeroCurrentSupplies.CurrentSuppliesItems.Find(x => x.SuppliesId == _equippedItem.SuppliesId && x.CurrentLevel == _equippedItem.CurrentLevel && x.SlotId == 0 && x.FinishAt < 0);

            if(item != null)
                isUpgradeAvailable = item.IsUpgradeAvailable;

            // The timer text updates only when FinishAt is positive. Otherwise no countdown runs.
            if(_equippedItem.FinishAt > 0)
            {
                remainingTime = Utils.GetRemainingTime(_equippedItem.FinishAt);
                timerLabel.text = string.Format("{0}", Utils.FormatTime(remainingTime));
            }
        }


        // Collects the unequipped supplies that have a level or can be upgraded.
        SuppliesItemState[] otherSupplyItem = Game.Instance.HeroCurrentSupplies.CurrentSuppliesItems.Where(x => !x.IsEquipped && (x.CurrentLevel > 0 || x.IsUpgradeAvailable)).ToArray();

        if(otherSupplyItem != null && otherSupplyItem.Length > 0)
        {
            // When such supplies exist, an empty slot (_equippedItem null) always shows the
            // indicator. A filled slot keeps the flag it already had.
            isUpgradeAvailable = isUpgradeAvailable || _equippedItem == null;
        }

        if(_equippedItem != null)
        {
            levelLabel.text = string.Format("{0} {1}", ScriptLocalization.Level, _equippedItem.CurrentLevel);
        }

        SuppliesItemDefinition suppliesDefinition = _equippedItem != null ? _equippedItem.GetItemDefinition() : null;

        NGUITools.SetActive(levelLabel.transform.parent.gameObject, _equippedItem != null);
        NGUITools.SetActive(timerLabel.transform.parent.gameObject, _equippedItem != null);
        itemIcon.spriteName = _equippedItem != null ? UIHeroSupplies.GetIconSupplySprite(_equippedItem.SuppliesId) : "supplies_placeholder";
        NGUITools.SetActive(isAvailableIcon.gameObject, isUpgradeAvailable);

        backgroundSprite.color = isUpgradeAvailable ? upgradeTint : defaultTint;

        // Shows the icon and hides the lock again, in case the slot was locked before.
        NGUITools.SetActive(itemIcon.gameObject, true);
        NGUITools.SetActive(isLockedIcon.gameObject, false);

        // The countdown starts only when FinishAt gave a positive remaining time.
        if(remainingTime > 0)
        {
            StartCoroutine(updateTimerIEnum());
        }
    }

    public void SetItemNotAvailable()
    {
        NGUITools.SetActive(itemIcon.gameObject, false);
        NGUITools.SetActive(isAvailableIcon.gameObject, false);
        NGUITools.SetActive(timerLabel.gameObject, false);
        NGUITools.SetActive(isLockedIcon.gameObject, true);

        backgroundSprite.color = lockedTint;

        // Turns off the button, so clicks on this slot do nothing.
        button.enabled = false;
    }

    public void SetEmpltyItem()
    {
        NGUITools.SetActive(itemIcon.gameObject, true);
        NGUITools.SetActive(isAvailableIcon.gameObject, false);
        NGUITools.SetActive(isLockedIcon.gameObject, false);
        NGUITools.SetActive(levelLabel.transform.parent.gameObject, false);
        NGUITools.SetActive(timerLabel.transform.parent.gameObject, false);

        itemIcon.spriteName = "supplies_placeholder";
        backgroundSprite.color = defaultTint;
        // The lock icon is made fully transparent.
        isLockedIcon.color = new Color(1f, 1f, 1f, 0f);

        isAvailableForUnlock = false;
    }

    public void SetItemAvailableForUnlock()
    {
        NGUITools.SetActive(itemIcon.gameObject, false);
        NGUITools.SetActive(isAvailableIcon.gameObject, false);
        NGUITools.SetActive(isLockedIcon.gameObject, true);
        NGUITools.SetActive(levelLabel.transform.parent.gameObject, false);
        NGUITools.SetActive(timerLabel.transform.parent.gameObject, false);
        
        backgroundSprite.color = lockedTint;
        // The lock icon is tinted opaque yellow to mark that the slot can be unlocked.
        isLockedIcon.color = new Color(1f, 1f, 0f, 1f);

        isAvailableForUnlock = true;
    }

    public void OnOpenEquipClick()
    {
        if(isAvailableForUnlock)
        {
            // Confirming closes the modal and opens building view 11. Cancelling only closes it.
            GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(
                delegate
                {
                    GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
                    GameManager.Instance.uiScripts.uiMoreMenu.OpenBuildingView(11, false);
                },
                delegate
                {
                    GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
                },
                ScriptLocalization.Warning,
                ScriptLocalization.ResearchSupplySlotNotification);

            UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject, 0f);
            return;
        }

        // The chooser receives this slot's slotIndex.
        GameManager.Instance.uiScripts.uiHeroCategorySuppliesWindow.ShowCategories(slotIndex, true, true);
    }

    public void OnUnavailableItemClick()
    {
        GameManager.Instance.ShowComingSoonNotification();
    }

    private IEnumerator updateTimerIEnum()
    {
        // The value drops by one each second and ends at zero or below. For example, 2.5 goes to
        // 1.5, 0.5 and then -0.5, after which the slot is emptied.
        while(remainingTime > 0)
        {
            yield return Yielders.Get(1f);
            remainingTime--;
            timerLabel.text = Utils.FormatTime(remainingTime);
        }

        handleTimerFinish();
    }

    private void handleTimerFinish()
    {
        SetEmpltyItem();
    }
}
