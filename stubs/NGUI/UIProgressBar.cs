// Stand-in for NGUI's UIProgressBar: a value from 0 to 1 that runs onChange and places the thumb along the background.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    /// <summary>The bar whose onChange delegates are running.</summary>
    public static UIProgressBar current;

    public Transform thumb;
    public UIWidget backgroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected float mValue = 1f;

    /// <summary>Clamped to 0..1; a change moves the thumb and, while active, runs onChange.</summary>
    public float value
    {
        get { return mValue; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mValue == val)
            {
                return;
            }
            mValue = val;
            ForceUpdate();
            if (current == null && enabled && gameObject.activeInHierarchy)
            {
                current = this;
                EventDelegate.Execute(onChange);
                current = null;
            }
        }
    }

    /// <summary>Puts the thumb at the value's point between the background's left and right edges.</summary>
    public void ForceUpdate()
    {
        if (thumb == null || backgroundWidget == null)
        {
            return;
        }
        Vector3[] corners = backgroundWidget.localCorners;
        Vector3 local = new Vector3(Mathf.Lerp(corners[0].x, corners[2].x, mValue), 0f, 0f);
        thumb.position = backgroundWidget.transform.TransformPoint(local);
    }
}
