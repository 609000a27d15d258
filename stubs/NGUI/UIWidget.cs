// Stand-in for NGUI's UIWidget: keeps colour, size (pivot at the centre) and a quad geometry of that size.
using UnityEngine;

public class UIWidget : UIRect
{
    public delegate void OnDimensionsChanged();

    public delegate bool HitCheck(Vector3 worldPos);

    public OnDimensionsChanged onChange;
    public HitCheck hitCheck;
    public UIGeometry geometry = new UIGeometry();

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    Texture mTexture;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    public virtual Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }

    public override Vector3[] localCorners
    {
        get
        {
            float x0 = -0.5f * mWidth;
            float y0 = -0.5f * mHeight;
            float x1 = x0 + mWidth;
            float y1 = y0 + mHeight;
            return new[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    protected virtual void Awake()
    {
        FillGeometry();
    }

    /// <summary>Sets width and height; on a change the geometry is rebuilt and onChange runs.</summary>
    public void SetDimensions(int w, int h)
    {
        if (w == mWidth && h == mHeight)
        {
            return;
        }
        mWidth = w;
        mHeight = h;
        FillGeometry();
        if (onChange != null)
        {
            onChange();
        }
    }

    /// <summary>One quad over the widget's rectangle, with texture coordinates 0..1.</summary>
    void FillGeometry()
    {
        geometry.Clear();
        Vector3[] corners = localCorners;
        Vector2[] uvs = { new Vector2(0f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(1f, 0f) };
        for (int i = 0; i < 4; ++i)
        {
            geometry.verts.Add(corners[i]);
            geometry.uvs.Add(uvs[i]);
        }
    }
}
