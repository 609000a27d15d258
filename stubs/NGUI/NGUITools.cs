// Stand-in for NGUI's NGUITools: adding, activating and destroying UI objects.
using UnityEngine;

public static class NGUITools
{
    /// <summary>Instantiates the prefab under the parent at the local origin, active, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.SetParent(parent.transform, false);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        go.SetActive(true);
        return go;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    public static void SetActiveChildren(GameObject go, bool state)
    {
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            t.GetChild(i).gameObject.SetActive(state);
        }
    }

    /// <summary>Takes a GameObject (or a Transform's object) off its parent at once, then destroys it.</summary>
    public static void Destroy(Object obj)
    {
        if (obj == null)
        {
            return;
        }
        Transform t = obj as Transform;
        if (t != null)
        {
            obj = t.gameObject;
        }
        GameObject go = obj as GameObject;
        if (go != null)
        {
            go.transform.SetParent(null);
        }
        Object.Destroy(obj);
    }

    public static void DestroyImmediate(Object obj)
    {
        if (obj != null)
        {
            Object.DestroyImmediate(obj);
        }
    }

    /// <summary>Tells every UIRect under the object that its parent changed.</summary>
    public static void MarkParentAsChanged(GameObject go)
    {
        foreach (UIRect rect in go.GetComponentsInChildren<UIRect>(true))
        {
            rect.ParentHasChanged();
        }
    }

    /// <summary>Sizes the object's box collider to its widget's rectangle.</summary>
    public static void UpdateWidgetCollider(GameObject go)
    {
        BoxCollider box = go.GetComponent<BoxCollider>();
        UIWidget widget = go.GetComponent<UIWidget>();
        if (box != null && widget != null)
        {
            box.center = Vector3.zero;
            box.size = new Vector3(widget.width, widget.height, 0f);
        }
    }
}
