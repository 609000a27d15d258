// Stand-in for NGUI's UIGrid: lays its children out in cells of a fixed size, in rows or columns.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    /// <summary>Vertical (one child under the other) as the game's lists are laid out.</summary>
    public Arrangement arrangement = Arrangement.Vertical;
    /// <summary>Cells per line before starting the next; 0 keeps everything on one line.</summary>
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;

    bool mReposition;

    /// <summary>Asks for a Reposition on the next Update.</summary>
    public bool repositionNow
    {
        set
        {
            if (value)
            {
                mReposition = true;
                enabled = true;
            }
        }
    }

    /// <summary>The children in order, leaving out inactive ones when hideInactive is set.</summary>
    public List<Transform> GetChildList()
    {
        return ChildList(transform, hideInactive);
    }

    internal static List<Transform> ChildList(Transform parent, bool hideInactive)
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            if (!hideInactive || child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }
        return children;
    }

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void Update()
    {
        if (mReposition)
        {
            Reposition();
        }
    }

    /// <summary>Places child n at its cell: the first at (0, 0), the next a cell right or a cell down.</summary>
    public virtual void Reposition()
    {
        mReposition = false;
        int x = 0;
        int y = 0;
        foreach (Transform child in GetChildList())
        {
            float z = child.localPosition.z;
            child.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}
