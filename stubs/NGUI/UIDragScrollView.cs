// Stand-in for NGUI's UIDragScrollView: passes the scroll wheel over its object on to a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    /// <summary>The view to scroll; when not set, the nearest one above this object.</summary>
    [System.NonSerialized] public UIScrollView scrollView;

    void OnEnable()
    {
        if (scrollView == null)
        {
            scrollView = GetComponentInParent<UIScrollView>();
        }
    }

    void OnScroll(float delta)
    {
        if (scrollView != null && enabled && gameObject.activeInHierarchy)
        {
            scrollView.Scroll(delta);
        }
    }
}
