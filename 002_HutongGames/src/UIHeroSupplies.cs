/*
 * Fills the hero's supply slots each time the window is enabled. Each slot is shown as locked and
 * ready to unlock, as empty, or as holding the current supply whose SlotId matches it. Two static
 * helpers turn a supply definition into a frame sprite name and a supply id into an icon sprite
 * name.
 */
using UnityEngine;
using I2;

/// <summary>
/// UIHeroSupplies
/// Script for generating Hero supplies
/// </summary>
public class UIHeroSupplies : MonoBehaviour
{
    public GameObject suppliesVisualParent;

    void OnEnable()
    {
        SetupItemsPlaceholders(suppliesVisualParent);
    }

    /// <summary>
    /// Rebuilds the slots as OnEnable does, first stopping the slots' countdowns as hiding the window would.
    /// </summary>
    public void ReloadWindow()
    {
        foreach (UIHeroSupply slot in suppliesVisualParent.GetComponentsInChildren<UIHeroSupply>(true))
            slot.StopAllCoroutines();
        SetupItemsPlaceholders(suppliesVisualParent);
    }

    public void SetupItemsPlaceholders(GameObject _parent)
    {
        // Passing true includes inactive slots, so slots that are hidden still get set up.
        UIHeroSupply[] heroSupplies = _parent.GetComponentsInChildren<UIHeroSupply>(true);

        // With no slots found it returns before clearing expired supplies.
        if(heroSupplies == null || heroSupplies.Length == 0)
            return;

        // Expired supplies are cleared before any slot reads HeroCurrentSupplies.
        Game.Instance.ClearExpiredSupplies();
        ResearchTypes.Type requiredResearch = ResearchTypes.Type.Supply_UnlockSupplySlot;

        for(int i = 0; i < heroSupplies.Length; i++)
        {
            // Position 0 needs the first unlock research and position 1 needs the second. A slot
            // at position 2 or later keeps the last value, so it also checks
            // Supply_UnlockSupplySlot2.
            switch(i)
            {
                case 0 :
                    requiredResearch = ResearchTypes.Type.Supply_UnlockSupplySlot;
                    break;
                case 1 :
                    requiredResearch = ResearchTypes.Type.Supply_UnlockSupplySlot2;
                    break;
            }

            if(!Game.Instance.Requirements.ResearchRequirements.SuppliesSlotUnlocked(requiredResearch))
            {
                heroSupplies[i].SetItemAvailableForUnlock();
            }
            else
            {
                // The supply is matched by the slot's slotIndex field, not by its position in the
                // array.
                SuppliesItemState item = Game.Instance.HeroCurrentSupplies.CurrentSuppliesItems.Find(x => x.SlotId == heroSupplies[i].slotIndex);

                if(item == null)
                {
                    heroSupplies[i].SetEmpltyItem();
                }
                else
                {
                    heroSupplies[i].SetSupplyItem(item);
                }             
            }
        }
    }

    public static string GetIconBackgroundSprite(SuppliesItemDefinition _supplyDefinition, bool cannotBeDefault = true)
    {
        // With no definition the empty default frame is used. Any definition gets
        // "supplies_frame".
        if(_supplyDefinition == null)
        {
            return "item_bkg_default_empty";
        }
        return "supplies_frame";
    }

    public static string GetIconSupplySprite(int _supplyId)
    {
        string spriteName = string.Empty;
        // Ids 1 to 14 each have a name, and any other id falls back to bandages. For example, 3
        // gives "supplies_he_ammo" and 99 gives "supplies_bandages".
        switch(_supplyId)
        {
            case 1 : 
            spriteName = "bandages";
            break;
            case 2 : 
            spriteName = "ap_ammo";
            break;
            case 3 : 
            spriteName = "he_ammo";
            break;
            case 4 : 
            spriteName = "tea_ration";
            break;
            case 5 : 
            spriteName = "canned_meat";
            break;
            case 6 : 
            spriteName = "coffe";
            break;
            case 7 : 
            spriteName = "boiled_sweets";
            break;
            case 8 : 
            spriteName = "chocolate";
            break;
            case 9 : 
            spriteName = "socks";
            break;
            case 10 : 
            spriteName = "biscuits";
            break;
            case 11 : 
            spriteName = "toothpaste";
            break;
            case 12 : 
            spriteName = "soap";
            break;
            case 13 : 
            spriteName = "cigarettes";
            break;
            case 14 : 
            spriteName = "shaving_kit";
            break;
            default :
            spriteName = "bandages";
            break;
        }
        return string.Format("supplies_{0}", spriteName);
    }
}
