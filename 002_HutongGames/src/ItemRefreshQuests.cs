/*
 * A special item that refreshes one kind of quest list. The kind is parsed from the JSON "type"
 * string into m_QuestType, and its enum name builds the sprite name and the localization keys. The
 * caller sets the public ActionType field before SetItemForDisplay, and that field decides whether
 * the info button or the use button gets a handler. The buy path only wires purchasing. The
 * buy-and-use path checks gold, closes the window, then asks GameManager to buy and use one item.
 */
using System;
using I2.Loc;

public class ItemRefreshQuests : Item
{
    /// <summary>
    /// SetItemForDisplay handles only Info and Use. BuyAndUse matches no case, so only the base
    /// display setup and the icon size apply.
    /// </summary>
    public enum ActionButton
    {
        Info,
        Use,
        BuyAndUse
    }

    public enum Type
    {
        None,
        Daily,
        Alliance,
        Vip
    }

    /// <summary>
    /// Stays None when "type" is missing or is not exactly "daily", "alliance" or "vip". Equals
    /// here is case-sensitive, so "Daily" also gives None.
    /// </summary>
    private ItemRefreshQuests.Type m_QuestType;
    public ItemRefreshQuests.ActionButton ActionType;
    public ItemRefreshQuests(SimpleJson.JSONNode itemObject)
    {
        ItemCategory = ItemsHandler.ItemCategory.Special;

        object val;
        // Without an "amount" key, Quantity keeps whatever Item gives it by default.
        if (itemObject.TryGetValue("amount", out val))
        {
            Quantity = ConvertJson.ToUInt32(val);
        }

        if (itemObject.TryGetValue("type", out val))
        {
            string type = ConvertJson.ToString(val);
            if (type.Equals("daily"))
            {
                m_QuestType = Type.Daily;
            }
            else if (type.Equals("alliance"))
            {
                m_QuestType = Type.Alliance;
            }
            else if (type.Equals("vip"))
            {
                m_QuestType = Type.Vip;
            }
        }
    }

    public Type QuestType
    {
        get
        {
            return m_QuestType;
        }
    }

    public override string GetIconSpriteName()
    {
        // The sprite name uses the enum member name, for example Type.Daily gives "refresh_Daily"
        // and None gives "refresh_None".
        return "refresh_" + m_QuestType.ToString();
    }

    public override string GetTitle()
    {
        // Type.Alliance gives the key "RefreshAllianceMissionsItemTitle". GetDescription follows
        // the same pattern with "ItemDescription".
        return ScriptLocalization.Get("Refresh" + m_QuestType.ToString() + "MissionsItemTitle");
    }

    public override string GetDescription()
    {
        return ScriptLocalization.Get("Refresh" + m_QuestType.ToString() + "MissionsItemDescription");
    }

    public override void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
    {
        // The useButtonVisible argument is ignored, and false is always passed to the base.
        base.SetItemForDisplay(uiItem, false);
        uiItem.SetIconSize(92, 92);
        switch (ActionType)
        {
            case ActionButton.Info:
                {
                    uiItem.SetInfoButtonState(true);
                    if (uiItem.infoButton != null)
                    {
                        EventDelegate.Add(uiItem.infoButton.onClick, () =>
                        {
                            // The modal reuses the same keys as GetTitle and GetDescription, so
                            // the popup text matches the item's own title and description.
                            GameManager.Instance.ShowGeneralModal(ScriptLocalization.Get("Refresh" + m_QuestType.ToString() + "MissionsItemTitle"), string.Empty, ScriptLocalization.Get("Refresh" + m_QuestType.ToString() + "MissionsItemDescription"), true);
                        });
                    }
                }
                break;
            case ActionButton.Use:
                {
                    uiItem.SetUseButtonState(true);
                    if (uiItem.useButton != null)
                    {
                        EventDelegate.Add(uiItem.useButton.onClick, () =>
                        {
                            // The current window is closed before one item is used, and no
                            // callbacks are passed.
                            UIWindow.GoBack();
                            GameManager.Instance.UseItem(this, 1u, null, null);
                        });
                    }
                }
                break;
        }
    }

    public override void SetItemForBuy(UIItem uiItem)
    {
        base.SetItemForBuy(uiItem);

        // In the shop, only the buy button is shown and the use button is hidden.
        uiItem.SetUseButtonState(false);
        uiItem.SetBuyButtonState(true);
        if (uiItem.purchaseButton != null)
        {
            EventDelegate.Add(uiItem.purchaseButton.onClick, uiItem.BuyItem);
        }
    }

    public override void SetItemForBuyAndUse(UIItem uiItem)
    {
        base.SetItemForBuyAndUse(uiItem);
        if (uiItem.purchaseButton != null)
        {
            // Clearing first leaves BuyAndUse as the only purchase handler.
            uiItem.purchaseButton.onClick.Clear();
            EventDelegate.Add(uiItem.purchaseButton.onClick, () =>
            {
                BuyAndUse();
            });
        }
    }

    private void BuyAndUse()
    {
        SoundManager.Instance.PlayTapSound();
        // The tap sound plays even when there is too little gold. In that case the method returns
        // before closing the window or buying.
        if (!GameManager.Instance.CheckIfEnoughGoldAvailable(GoldCost)) { return; }
        UIWindow.GoBack();
        GameManager.Instance.BuyAndUseItem(this, 1u, null, null);
    }
}
