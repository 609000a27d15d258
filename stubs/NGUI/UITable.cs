// Stand-in for NGUI's UITable: lays its children out in columns, each row as tall as its tallest child's widget.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    /// <summary>Children per row; 1 stacks them in one column.</summary>
    public int columns = 1;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;

    public List<Transform> GetChildList()
    {
        return UIGrid.ChildList(transform, hideInactive);
    }

    protected virtual void Start()
    {
        Reposition();
    }

    /// <summary>Each child's top-left corner goes to the running x/y offsets, padded on every side.</summary>
    public virtual void Reposition()
    {
        List<Transform> children = GetChildList();
        int cols = Mathf.Max(1, columns);
        float yOffset = 0f;
        for (int row = 0; row * cols < children.Count; ++row)
        {
            float xOffset = 0f;
            float rowHeight = 0f;
            for (int i = row * cols; i < Mathf.Min(children.Count, (row + 1) * cols); ++i)
            {
                UIWidget widget = children[i].GetComponent<UIWidget>();
                float w = widget != null ? widget.width : 0f;
                float h = widget != null ? widget.height : 0f;
                Vector3 pos = children[i].localPosition;
                children[i].localPosition = new Vector3(xOffset + padding.x + w * 0.5f, -(yOffset + padding.y + h * 0.5f), pos.z);
                xOffset += w + padding.x * 2f;
                rowHeight = Mathf.Max(rowHeight, h + padding.y * 2f);
            }
            yOffset += rowHeight;
        }
    }
}
