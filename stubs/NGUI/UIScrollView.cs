// Stand-in for NGUI's UIScrollView: moves its panel over the content, shifting the clip offset the other way.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
    }

    /// <summary>Content pixels moved per unit of scroll-wheel delta.</summary>
    const float PixelsPerScroll = 100f;

    /// <summary>Vertical, as the game's lists scroll.</summary>
    public Movement movement = Movement.Vertical;

    Vector2 mDragAmount;

    /// <summary>The panel on the same object (added when missing).</summary>
    public UIPanel panel
    {
        get
        {
            UIPanel found = GetComponent<UIPanel>();
            return found != null ? found : gameObject.AddComponent<UIPanel>();
        }
    }

    public bool canMoveHorizontally
    {
        get { return movement != Movement.Vertical; }
    }

    public bool canMoveVertically
    {
        get { return movement != Movement.Horizontal; }
    }

    /// <summary>Bounds of every active widget below the scroll view, in its local space.</summary>
    public Bounds bounds
    {
        get
        {
            bool any = false;
            Bounds b = new Bounds();
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(false))
            {
                foreach (Vector3 corner in widget.localCorners)
                {
                    Vector3 p = transform.InverseTransformPoint(widget.transform.TransformPoint(corner));
                    if (!any)
                    {
                        b = new Bounds(p, Vector3.zero);
                        any = true;
                    }
                    b.Encapsulate(p);
                }
            }
            return b;
        }
    }

    /// <summary>Moves the content by delta times 100 pixels: a negative delta reveals what lies further down.</summary>
    public void Scroll(float delta)
    {
        if (!enabled || !gameObject.activeInHierarchy || delta == 0f)
        {
            return;
        }
        float pixels = -delta * PixelsPerScroll;
        MoveRelative(canMoveVertically ? new Vector3(0f, pixels, 0f) : new Vector3(-pixels, 0f, 0f));
        mDragAmount = CurrentDragAmount();
    }

    public void MoveRelative(Vector3 offset)
    {
        transform.localPosition += offset;
        UIPanel p = panel;
        p.clipOffset = new Vector2(p.clipOffset.x - offset.x, p.clipOffset.y - offset.y);
    }

    /// <summary>Returns the view to the top-left of the content.</summary>
    public void ResetPosition()
    {
        if (gameObject.activeInHierarchy)
        {
            SetDragAmount(0f, 0f, false);
        }
    }

    /// <summary>Shows the content at the tracked drag amount again, e.g. after the content changed size.</summary>
    public void UpdatePosition()
    {
        SetDragAmount(mDragAmount.x, mDragAmount.y, false);
    }

    /// <summary>x 0..1 runs from the content's left to right, y 0..1 from its top to bottom.</summary>
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        mDragAmount = new Vector2(x, y);
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y)
        {
            return;
        }
        UIPanel p = panel;
        Vector4 clip = p.finalClipRegion;
        float ox = Mathf.Lerp(b.min.x + clip.z * 0.5f, b.max.x - clip.z * 0.5f, x);
        float oy = Mathf.Lerp(b.max.y - clip.w * 0.5f, b.min.y + clip.w * 0.5f, y);
        Vector3 pos = transform.localPosition;
        if (canMoveHorizontally)
        {
            pos.x += clip.x - ox;
            clip.x = ox;
        }
        if (canMoveVertically)
        {
            pos.y += clip.y - oy;
            clip.y = oy;
        }
        if (!updateScrollbars)
        {
            transform.localPosition = pos;
        }
        p.clipOffset = new Vector2(clip.x - p.baseClipRegion.x, clip.y - p.baseClipRegion.y);
    }

    Vector2 CurrentDragAmount()
    {
        Bounds b = bounds;
        Vector4 clip = panel.finalClipRegion;
        float left = b.min.x + clip.z * 0.5f;
        float right = b.max.x - clip.z * 0.5f;
        float top = b.max.y - clip.w * 0.5f;
        float bottom = b.min.y + clip.w * 0.5f;
        return new Vector2(right != left ? (clip.x - left) / (right - left) : 0f, bottom != top ? (top - clip.y) / (top - bottom) : 0f);
    }
}
