// Stand-in for NGUI's SpringPanel: springs a panel's position to a target, moving its clip offset the other way.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        Vector3 before = transform.localPosition;
        // This uses scaled Time.deltaTime, so it halts at timeScale 0; NGUI's spring uses unscaled
        // real time.
        Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * Time.deltaTime));
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done)
        {
            after = target;
        }
        transform.localPosition = after;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector3 offset = after - before;
            panel.clipOffset = new Vector2(panel.clipOffset.x - offset.x, panel.clipOffset.y - offset.y);
        }
        if (done)
        {
            enabled = false;
            if (onFinished != null)
            {
                onFinished();
            }
        }
    }
}
