// Stand-in for NGUI's UIToggle: an on/off state that runs onChange when it changes; toggles of one group are exclusive.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> list = new List<UIToggle>();

    /// <summary>The toggle whose onChange delegates are running.</summary>
    public static UIToggle current;

    /// <summary>Toggles sharing a non-zero group act as radio buttons.</summary>
    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive;

    public bool value
    {
        get { return mIsActive; }
        set { Set(value); }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    public void Set(bool state)
    {
        if (mIsActive == state)
        {
            return;
        }
        if (state && group != 0)
        {
            foreach (UIToggle other in list.ToArray())
            {
                if (other != null && other != this && other.group == group)
                {
                    other.Set(false);
                }
            }
        }
        mIsActive = state;
        UIToggle before = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = before;
    }
}
