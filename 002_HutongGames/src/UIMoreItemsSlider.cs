/*
 * Drives a count picker made of a slider, a text field and plus and minus buttons, in four modes:
 * buying from the store, buying with alliance points, using owned items, and choosing a quantity.
 * A caller picks the mode through SetAsBuy, SetAsUse or SetAsQuantity. Each one sets the mode and
 * labels, then calls SetSliderInitialValues and Setup, which both read the mode. Start wires the
 * slider and field events, so drags, typed text and button clicks all end up in selectedAmount,
 * which the action button passes to the stored callback. In the quantity mode, values round up to
 * whole units and the range switches between an item limit and a gold limit.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;

public class UIMoreItemsSlider : MonoBehaviour
{
    public UIButton getItemButton;
    public UISprite getItemButtonBackground;

    public UIProgressBar slider;

    public UIButton minusButton;
    public UIButton plusButton;
    public UIInput valueInput;

    public UILabel buttonGetLabel;

    [Header("Amount kind")]
    public UISprite iconA;
    public UILabel itemNameA;
    public UILabel descriptionLabelA;
    [Space(5)]
    public GameObject costItemParent;
    public UISprite costIcon;
    public UILabel unitCostLabel;

    [Header("Quantity kind")]
    public UISprite iconQ;
    public UILabel itemNameQ;
    public UILabel descriptionLabelQ;
    [Space(5)]
    public GameObject previewPresetParent;
    public UILabel presetLabelTitle;
    public UILabel presetLabelValue;

    [Space(10)]
    public UILabel extraDetailsLabel;

    [Space(10)]
    public GameObject totalCostParent;
    public UISprite totalCostIcon;
    public UILabel totalCostLabel;

    /// <summary>
    /// Last cost passed to HandleButton; zero means nothing is charged.
    /// </summary>
    public uint totalCost;

    private Kind kind;
    private Action<uint> onButtonAction;

    /// <summary>
    /// In the quantity mode these receive the current step size, and the field is read back right
    /// after they return.
    /// </summary>
    public Action<uint> onMinusAction;
    public Action<uint> onPlusAction;
    private uint unitCost;
    private uint selectedAmount;
    private uint inputRealValue;
    private uint inputSummedValue;
    /// <summary>
    /// Rounding steps for the quantity mode: values round up to multiples of 500, or of 1 when
    /// areFewerItems is set.
    /// </summary>
    private int bigIntUnit = 500;
    private int smallIntUnit = 1;
    /// <summary>
    /// Step used by plus and minus in the quantity mode: a tenth of the current range, rounded up
    /// to the unit.
    /// </summary>
    private uint quantityIncrementValue;

    /// <summary>
    /// use and amount take the implicit values 2 and 3.
    /// </summary>
    public enum Kind
    {
        buyStore = 0,
        buyAlliance = 1,
        use,
        amount
    }

    /// <summary>
    /// Current slider range; in the quantity mode it switches between maxValueItems and
    /// maxValueGold.
    /// </summary>
    private uint maxValue = 10;
    private uint maxValueGold = 10;
    private uint maxValueItems = 10;
    /// <summary>
    /// isBookmark changes how the initial value is chosen; areFewerItems selects the rounding step
    /// of 1.
    /// </summary>
    private bool isBookmark;
    private bool areFewerItems ;

    /// <summary>
    /// The event that gets fired when the user changes the value of the slider via drag.
    /// </summary>
    public event OnSliderChangedHandler OnSliderChanged;

    /// <summary>
    /// Delegate function for OnSliderChangeHandler events
    /// </summary>
    public delegate void OnSliderChangedHandler(uint amount);

    /// <summary>
    /// The hooks are set once here, so they hold for every mode; HandleButton(0) starts with the
    /// total cost hidden.
    /// </summary>
    void Start()
    {
        EventDelegate.Set(slider.onChange, SliderValueChanged);
        EventDelegate.Set(valueInput.onChange, CheckSliderInput);
        EventDelegate.Set(valueInput.onSubmit, SetSliderFromInput);
        isBookmark = false;
        HandleButton(0);
    }

    /// <summary>
    /// Shared tail of the three SetAs methods. It shows the panels for the mode, stores the click
    /// callback and refreshes the cost. It then enables or disables every control from maxValue,
    /// which SetSliderInitialValues has already set.
    /// </summary>
    private void Setup(Kind kind, Action<uint> ButtonAction, string costSprite = "", long itemCost = 0)
    {
        this.kind = kind;

        NGUITools.SetActive(totalCostParent, kind != Kind.use);
        NGUITools.SetActive(costItemParent, kind == Kind.buyStore || kind == Kind.buyAlliance);

        if (kind != Kind.amount)
        {
            NGUITools.SetActive(previewPresetParent, false);
        }

        onButtonAction = ButtonAction;
        costIcon.spriteName = totalCostIcon.spriteName = costSprite;

        // selectedAmount comes from SetSliderInitialValues; e.g. 1 item at 50 gives 50.
        uint cost = selectedAmount*unitCost;

        if (kind != Kind.use)
        {
            HandleButton(cost);
        }

        unitCostLabel.text = Utils.FormatNumber(itemCost);

        EventDelegate.Set(getItemButton.onClick, OnButtonClick);

        // A zero range means nothing can be chosen, so the button, both steppers, the slider and
        // its colliders are switched off and the unit cost turns bold red.
        if (maxValue == 0)
        {
            getItemButton.isEnabled = false;
            minusButton.isEnabled = false;
            plusButton.isEnabled = false;
            slider.enabled = false;
            slider.backgroundWidget.GetComponent<Collider>().enabled = false;
            slider.thumb.GetComponent<Collider>().enabled = false;
            unitCostLabel.color = Color.red;
            unitCostLabel.fontStyle = FontStyle.Bold;
        }
        else
        {
            getItemButton.isEnabled = true;
            minusButton.isEnabled = true;
            plusButton.isEnabled = true;
            slider.enabled = true;
            slider.backgroundWidget.GetComponent<Collider>().enabled = true;
            slider.thumb.GetComponent<Collider>().enabled = true;
            unitCostLabel.fontStyle = FontStyle.Normal;
        }
    }

    /// <summary>
    /// Used in a click buy item
    /// </summary>
    public void SetAsBuy(Action<uint> ButtonAction, bool fromAlliance, Item item, uint maxValue)
    {
        areFewerItems = false;
        isBookmark = false;
        // The kind is set here as well as in Setup because SetSliderInitialValues runs first and
        // reads it.
        kind = fromAlliance ? Kind.buyAlliance : Kind.buyStore;
        unitCost = item.GoldCost;
        iconA.spriteName = item.GetIconSpriteName();
        itemNameA.text = item.GetTitle();
        descriptionLabelA.text = item.GetDescription();

        buttonGetLabel.text = ScriptLocalization.GetItem;
        extraDetailsLabel.text = ScriptLocalization.ItemsGetSelectHowManyItems;

        getItemButton.isEnabled = maxValue != 0;
        minusButton.isEnabled = maxValue != 0;
        plusButton.isEnabled = maxValue != 0;

        // Starts at one item, or at 0 when maxValue is 0; the same limit serves as both the item
        // limit and the gold limit.
        SetSliderInitialValues(Math.Min(maxValue, 1), maxValue, maxValue);

        Setup(fromAlliance ? Kind.buyAlliance : Kind.buyStore, ButtonAction, (fromAlliance ? "alliance_points" : "gold_big"), unitCost);
    }

    /// <summary>
    /// Used in an item use
    /// </summary>
    public void SetAsUse(Action<uint> ButtonAction, Item item, uint maxValue)
    {
        areFewerItems = false;
        isBookmark = false;
        kind = Kind.use;
        getItemButton.isEnabled = true;
        minusButton.isEnabled = true;
        plusButton.isEnabled = true;

        long itemCost = item.GoldCost;

        totalCostLabel.text = "0";

        iconA.spriteName = item.GetIconSpriteName();
        itemNameA.text = item.GetTitle();
        descriptionLabelA.text = item.GetDescription();

        buttonGetLabel.text = ScriptLocalization.Use;
        extraDetailsLabel.text = ScriptLocalization.ItemsUseSelectHowManyItems;

        // Using starts with every available item selected.
        SetSliderInitialValues(maxValue, maxValue, maxValue);

        Setup(Kind.use, ButtonAction, string.Empty, 0);
    }

    /// <summary>
    /// Used when adding a viking. // bookmark item
    /// </summary>
    public uint SetAsQuantity(Action<uint> ButtonAction, string itemSpriteName, string itemTitle, string description, uint presetQuantity, uint maxValueItems,
        uint maxValueGold, uint storeSumQuantity, bool isBookmark = false, bool areFewerItems  = false)
    {
        this.isBookmark = isBookmark;
        this.areFewerItems = areFewerItems;
        // Set before the initial values, which round by the kind; an amount has no unit cost.
        kind = Kind.amount;
        unitCost = 0;

        getItemButton.isEnabled = true;
        minusButton.isEnabled = true;
        plusButton.isEnabled = true;

        buttonGetLabel.text = ScriptLocalization.Use;
        iconQ.spriteName = itemSpriteName;
        itemNameQ.text = itemTitle;
        descriptionLabelQ.text = ScriptLocalization.Get("ItemsResourcesToolTip");
        extraDetailsLabel.text = description;

        // The preset row is shown only for a nonzero preset.
        NGUITools.SetActive(previewPresetParent, presetQuantity != 0);

        uint initialvalue = SetSliderInitialValues(presetQuantity, maxValueItems, maxValueGold, storeSumQuantity);
        
        Setup(Kind.amount, ButtonAction, "gold_big");

        presetLabelValue.text = Utils.FormatNumber((long) presetQuantity);

        return initialvalue;
    }

    /// <summary>
    /// Calculates the initial values to show and change the max value to use or get
    /// </summary>
    public uint SetSliderInitialValues(uint amount, uint maxValueItems, uint maxValueGold, uint storeSumQuantity = 0)
    {
        // Init slider
        this.slider.value = 0f;

        if (maxValueItems == 0)
        {
            maxValueItems = maxValueGold;
        }

        maxValue = this.maxValueItems = maxValueItems;

        this.maxValueGold = maxValueGold;

        var isAmountKind = kind == Kind.amount;

        uint amt = 0;

        if (isBookmark)
        {
            // A bookmark starts at the item limit when no amount is given.
            amt = (uint) (amount == 0 ? (maxValueItems == 0 ? 0 : (int) maxValueItems) : 0) ;
        }
        else
        {
            // Without a preset, the start is a tenth of the item limit, rounded up; e.g. a limit
            // of 12000 gives 1200, which rounds to 1500 with the 500 unit.
            amt = isAmountKind
                ? FormatToBigUnit(amount > 0 ? amount : (uint) (maxValueItems/10f))
                : amount;
        }

        // The field is written first and then parsed back to place the slider, so the slider
        // matches the text shown.
        valueInput.value = Utils.FormatNumber((long) amt);
        selectedAmount = amt;
        var val = float.Parse(valueInput.value);
        // Divides by the item limit; when both limits are 0 the slider stays at 0 (0/0 would be NaN).
        slider.value = maxValueItems == 0 ? 0f : val/maxValueItems;

        if (isBookmark)
        {
            maxValue = maxValueItems;
        }

        slider.ForceUpdate();

        // Listeners hear the initial value as if the slider had moved.
        if (OnSliderChanged != null)
        {
            OnSliderChanged(selectedAmount);
        }

        slider.ForceUpdate();

        return amt;
    }

    /// <summary>
    /// Shows a result worked out by the caller. The total cost retints the button, and the label
    /// becomes buy-and-use when the cost is above 0. totalQuantity replaces the field text.
    /// </summary>
    public void UpdateResults(string overflowValue, uint TotalCost, string totalQuantity)
    {
        HandleButton(TotalCost);

        if (TotalCost > 0)
        {
            buttonGetLabel.text = ScriptLocalization.BuyAndUse;
        }
        else
        {
            buttonGetLabel.text = ScriptLocalization.Use;
        }

        valueInput.value = totalQuantity;
    }

    /// <summary>
    /// Checks the slider input
    /// </summary>
    private void CheckSliderInput()
    {
        // UIInput.current is the field that raised onChange.
        string inputStr = UIInput.current.value;
        // Strips NGUI markup before parsing; text that does not parse as a number becomes 0.
        inputStr = NGUIText.StripSymbols(inputStr);

        if (!string.IsNullOrEmpty(inputStr))
        {
            float inputValue;
            if (float.TryParse(inputStr, out inputValue))
            {
                if (inputValue == 0)
                {
                    UIInput.current.value = "0";
                }
                else if (kind != Kind.amount && inputValue > maxValue)
                {
                    UIInput.current.value = maxValue.ToString();
                }
            }
            else
            {
                UIInput.current.value = "0";
            }
        }
    }

    private void SliderValueChanged()
    {
        // Maps the 0-1 slider onto 0..maxValue; e.g. 0.3 on a range of 10 gives 3.
        var selected = Mathf.Lerp(0, maxValue, slider.value);
        selectedAmount = ConvertJson.ToUInt32(selected);

        switch (kind)
        {
            case Kind.use:
                valueInput.value = Utils.FormatNumber((long) selectedAmount);
                // Plus stays usable until the slider reaches its end.
                plusButton.isEnabled = slider.value < 1f;
                break;
            case Kind.buyStore:
            case Kind.buyAlliance:
                // e.g. 3 items at a unit cost of 50 give 150.
                var cost = selectedAmount*unitCost;

                HandleButton(cost);

                valueInput.value = Utils.FormatNumber((long) selectedAmount);

                plusButton.isEnabled = slider.value < 1f;

                break;
            case Kind.amount:

                // The text shows the value rounded to the unit, while selectedAmount keeps the
                // unrounded one.
                SetMaxLimit(selected);

                valueInput.value = Utils.FormatNumber((long) FormatToBigUnit(selectedAmount));
                break;
        }


        minusButton.isEnabled = slider.value > 0f;

        if (OnSliderChanged != null)
        {
            OnSliderChanged(selectedAmount);
        }
    }

    /// <summary>
    /// Stores the cost and picks one of two button tints. With no cost the total panel is hidden;
    /// otherwise it shows the formatted cost.
    /// </summary>
    private void HandleButton(uint cost)
    {
        totalCost = cost;

        if (cost == 0)
        {
            NGUITools.SetActive(totalCostParent, false);
            getItemButtonBackground.color = new Color(70/(float) 255, 141/(float) 255, 144/(float) 255);
        }
        else
        {
            NGUITools.SetActive(totalCostParent, true);
            getItemButtonBackground.color = new Color(216/(float) 255, 111/(float) 255, 35/(float) 255);
            totalCostLabel.text = Utils.FormatNumber((long) cost);
        }
    }

    /// <summary>
    /// Converts a text input into slider value.
    /// </summary>
    private void SetSliderFromInput()
    {
        // Unhooked because moving the slider makes SliderValueChanged write back into the field,
        // and that write would otherwise be checked and clamped again; it is hooked again at the
        // end.
        EventDelegate.Remove(valueInput.onChange, CheckSliderInput);

        var val = string.IsNullOrEmpty(valueInput.value) ? 0f : float.Parse(valueInput.value);

        if (kind == Kind.amount)
        {
            // e.g. 1200 rounds to 1500 before the range is checked.
            val = FormatToBigUnit(val);
            SetMaxLimit(val);
        }
        // With no range (a zero limit) the slider stays at 0.
        if (!string.IsNullOrEmpty(valueInput.value) && val != 0f && maxValue != 0)
        {
            // Rounded to 6 decimals; e.g. 1500 on a range of 12000 gives 0.125.
            slider.value = (float) Math.Round((decimal) (val/maxValue), 6);
        }
        else
        {
            slider.value = 0f;
        }

        EventDelegate.Set(valueInput.onChange, CheckSliderInput);
    }

    private uint FormatToBigUnit(float val)
    {
        int intUnit;
        if (areFewerItems)
        {
            intUnit = smallIntUnit;
        }
        else
        {
            intUnit = bigIntUnit;
        }
        // Truncates, then rounds up to the next multiple: with 500, 1200 gives 1000 + 500 = 1500,
        // while 1000 stays 1000.
        return (uint)(((int) val/intUnit)*intUnit + ((int) val%intUnit > 0 ? intUnit : 0));
    }

    /// <summary>
    /// A value above the current range moves the range to the gold limit, and a value below the
    /// item limit moves it back. Each switch recomputes the step as a tenth of the new range; e.g.
    /// a gold limit of 20000 gives 2000.
    /// </summary>
    private void SetMaxLimit(float inputValue)
    {
        if (inputValue > maxValue && maxValue != maxValueGold)
        {
            maxValue = maxValueGold;
            quantityIncrementValue = FormatToBigUnit((float)maxValue/10f);
        }

        if (inputValue < maxValueItems && maxValue != maxValueItems)
        {
            maxValue = maxValueItems;
            quantityIncrementValue = FormatToBigUnit((float)maxValue / 10f);
        }
    }

    /// <summary>
    /// Callback for the button get item
    /// </summary>
    private void OnButtonClick()
    {
        onButtonAction(selectedAmount);
    }

    /// <summary>
    /// Callback for minusbutton
    /// </summary>
    public void OnMinusClick()
    {
        // The quantity mode hands the step to onMinusAction, then reads the field back.
        if (kind == Kind.amount)
        {
            if (onMinusAction != null)
            {
                onMinusAction(quantityIncrementValue);
            }

            // Check super limit for gold/item
            var val = float.Parse(valueInput.value);
            var inputValue = val + quantityIncrementValue;

            // If the field plus one step is under the item limit, the range returns to the item
            // limit.
            if (inputValue < maxValueItems && maxValue != maxValueItems)
            {
                maxValue = maxValueItems;
                quantityIncrementValue = FormatToBigUnit((float)maxValue / 10f);
            }
        }
        else
        {
            // Other modes step by one item, which is 1/maxValue of the slider; e.g. 0.1 for a
            // range of 10.
            slider.value = slider.value - (1f/maxValue);
        }

        minusButton.isEnabled = slider.value > 0f;
        // Re-reads the field so the slider matches the text in every mode.
        SetSliderFromInput();
    }

    /// <summary>
    /// Callback for plusbutton
    /// </summary>
    public void OnPlusClick()
    {
        if (kind == Kind.amount)
        {
            if (onPlusAction != null)
            {
                onPlusAction(quantityIncrementValue);
            }

            // Check super limit for gold/item
            var val = float.Parse(valueInput.value);
            // The next value is one step above the field; e.g. 1500 plus a step of 1200 gives
            // 2700.
            var inputValue = val + quantityIncrementValue;
            slider.value = inputValue/maxValue;

            // Past the current range, the range moves to the gold limit when that allows the
            // value; otherwise the player is asked for more gold.
            if (maxValue < inputValue)
            {
                if (inputValue < maxValueGold || (inputValue > maxValue && maxValue != maxValueGold))
                {
                    maxValue = maxValueGold;
                    quantityIncrementValue = FormatToBigUnit((float)maxValue / 10f);
                    // These calls redraw the slider and field on the new range, with the text
                    // rounded to the unit.
                    SliderValueChanged();
                    valueInput.value = Utils.FormatNumber((long) FormatToBigUnit(inputValue));
                    SetSliderFromInput();
                }
                else
                {
                    GameManager.Instance.ShowGeneralModal(ScriptLocalization.NeedMoreGoldTitle, null,
                        ScriptLocalization.NeedMoreGoldDescription, true);
                }
            }
            else if (maxValue != maxValueItems)
            {
                // Within the range, the range returns to the item limit.
                maxValue = maxValueItems;
                quantityIncrementValue = FormatToBigUnit((float)maxValue / 10f);
            }

        }
        else
        {
            // No SetSliderFromInput follows, so the slider's onChange alone updates the field.
            slider.value = slider.value + (1f/maxValue);
        }

        minusButton.isEnabled = slider.value > 0f;
    }

}
