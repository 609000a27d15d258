// Stand-in for NGUI's TweenWidth: tweens the width of the object's widget.
using UnityEngine;

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    public int value
    {
        get { return GetComponent<UIWidget>().width; }
        set { GetComponent<UIWidget>().width = value; }
    }

    /// <summary>Tweens the widget from its current width to the given one; a duration of 0 sets it at once.</summary>
    public static TweenWidth Begin(UIWidget widget, float duration, int width)
    {
        TweenWidth comp = Begin<TweenWidth>(widget.gameObject, duration);
        comp.from = widget.width;
        comp.to = width;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.RoundToInt(from * (1f - factor) + to * factor);
    }
}
