/*
 * Wires two buttons so that a click asks GameManager to select faction 1 (allies button) or 2
 * (axis button).
 */
using UnityEngine;

public class UISelectFaction : MonoBehaviour
{
    public UIButton alliesButton;
    public UIButton axisButton;

	void Awake ()
    {
    }

    void Start()
    {
        EventDelegate.Add(alliesButton.onClick, () => 
        {
            GameManager.Instance.SelectFaction(1);
        });

        EventDelegate.Add(axisButton.onClick, () =>
        {
            GameManager.Instance.SelectFaction(2);
        });
    }
}
