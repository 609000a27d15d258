// Stand-in for NGUI's UIPopupList: a list of text items and the selected one; a selection runs onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    /// <summary>The popup whose onChange delegates are running.</summary>
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mSelectedItem;

    public string value
    {
        get { return mSelectedItem; }
        set { Set(value); }
    }

    public void AddItem(string text)
    {
        items.Add(text);
    }

    /// <summary>Selects the value; when it changes and notify is set, onChange runs.</summary>
    public void Set(string value, bool notify = true)
    {
        if (mSelectedItem == value)
        {
            return;
        }
        mSelectedItem = value;
        if (notify && value != null)
        {
            UIPopupList before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }
}
