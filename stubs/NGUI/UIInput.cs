// Stand-in for NGUI's UIInput: a text field whose value runs onChange, whose Submit runs onSubmit, shown on its label.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    /// <summary>The input whose delegates are running.</summary>
    public static UIInput current;

    /// <summary>The selected (focused) input.</summary>
    public static UIInput selection;

    public UILabel label;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    string mValue = "";
    string mDefaultText = "";

    /// <summary>A change updates the label and runs onChange (not again from inside an onChange).</summary>
    public string value
    {
        get { return mValue; }
        set
        {
            value = value ?? "";
            if (mValue == value)
            {
                return;
            }
            mValue = value;
            UpdateLabel();
            Execute(onChange);
        }
    }

    /// <summary>Shown by the label while the value is empty.</summary>
    public string defaultText
    {
        get { return mDefaultText; }
        set
        {
            mDefaultText = value ?? "";
            UpdateLabel();
        }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (value)
            {
                selection = this;
            }
            else if (selection == this)
            {
                selection = null;
            }
        }
    }

    /// <summary>Runs onSubmit, as pressing Enter in the field does.</summary>
    public void Submit()
    {
        if (enabled && gameObject.activeInHierarchy)
        {
            Execute(onSubmit);
        }
    }

    void Execute(List<EventDelegate> list)
    {
        if (current != null)
        {
            return;
        }
        current = this;
        EventDelegate.Execute(list);
        current = null;
    }

    void UpdateLabel()
    {
        if (label != null)
        {
            label.text = mValue.Length > 0 ? mValue : mDefaultText;
        }
    }
}
