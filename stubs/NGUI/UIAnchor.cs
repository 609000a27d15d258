// Stand-in for NGUI's UIAnchor: places its object at a side of a container's rectangle (by default the panel above it).
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    /// <summary>The object whose widget or panel rectangle is used; when not set, the nearest panel above.</summary>
    [System.NonSerialized] public GameObject container;
    public Side side = Side.Center;
    public bool runOnlyOnce = true;
    public Vector2 relativeOffset = Vector2.zero;
    public Vector2 pixelOffset = Vector2.zero;

    void Update()
    {
        UIRect rect = container != null ? container.GetComponent<UIRect>() : transform.parent != null ? transform.parent.GetComponentInParent<UIPanel>() : null;
        if (rect != null && rect.gameObject != gameObject)
        {
            Vector3[] corners = rect.localCorners;
            float fx = side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft ? 0f
                : side == Side.BottomRight || side == Side.Right || side == Side.TopRight ? 1f : 0.5f;
            float fy = side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight ? 0f
                : side == Side.TopLeft || side == Side.Top || side == Side.TopRight ? 1f : 0.5f;
            Vector3 local = new Vector3(Mathf.Lerp(corners[0].x, corners[2].x, fx + relativeOffset.x), Mathf.Lerp(corners[0].y, corners[2].y, fy + relativeOffset.y), 0f);
            Vector3 world = rect.transform.TransformPoint(local);
            Vector3 pos = transform.parent != null ? transform.parent.InverseTransformPoint(world) : world;
            transform.localPosition = new Vector3(pos.x + pixelOffset.x, pos.y + pixelOffset.y, transform.localPosition.z);
        }
        if (runOnlyOnce)
        {
            enabled = false;
        }
    }
}
