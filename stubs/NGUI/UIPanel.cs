// Stand-in for NGUI's UIPanel: a clipped view with a base clip region and a clip offset that scrolling moves.
using UnityEngine;

public class UIPanel : UIRect
{
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipOffset;

    /// <summary>Centre (x, y) and size (z, w) of the clip region before the offset.</summary>
    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }

    /// <summary>The clip region with the offset applied.</summary>
    public Vector4 finalClipRegion
    {
        get { return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w); }
    }

    public float width
    {
        get { return mClipRange.z; }
    }

    public float height
    {
        get { return mClipRange.w; }
    }

    public override Vector3[] localCorners
    {
        get
        {
            Vector4 clip = finalClipRegion;
            float x0 = clip.x - 0.5f * clip.z;
            float y0 = clip.y - 0.5f * clip.w;
            float x1 = x0 + clip.z;
            float y1 = y0 + clip.w;
            return new[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }
}
