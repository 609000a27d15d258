// Stand-in for NGUI's UIRect: the shared base of widgets and panels, holding the four anchor points.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public enum AnchorUpdate
    {
        OnEnable,
        OnUpdate,
        OnStart,
    }

    /// <summary>One side's anchor: a target transform, a relative point on it (0..1) and a pixel offset.</summary>
    [System.Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        public UIRect rect;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            Set(relative, absolute);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    UIRect mParent;
    bool mParentFound;

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    /// <summary>The nearest UIRect above this one, looked up once until ParentHasChanged.</summary>
    public UIRect parent
    {
        get
        {
            if (!mParentFound)
            {
                mParentFound = true;
                Transform t = transform.parent;
                mParent = t == null ? null : t.GetComponentInParent<UIRect>();
            }
            return mParent;
        }
    }

    /// <summary>Corners in local space: bottom-left, top-left, top-right, bottom-right.</summary>
    public abstract Vector3[] localCorners { get; }

    public void ParentHasChanged()
    {
        mParentFound = false;
        mParent = null;
        ResetAnchors();
    }

    /// <summary>Looks up each anchor target's UIRect again. The stand-in does no anchor layout.</summary>
    public void ResetAnchors()
    {
        foreach (AnchorPoint point in new[] { leftAnchor, rightAnchor, bottomAnchor, topAnchor })
        {
            point.rect = point.target == null ? null : point.target.GetComponent<UIRect>();
        }
    }

    public void ResetAndUpdateAnchors()
    {
        ResetAnchors();
    }
}
