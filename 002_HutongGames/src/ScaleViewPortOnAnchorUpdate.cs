/*
 * Sizes a viewport transform to a widget's width and height, and turns it 180° about Y for
 * right-to-left languages, each time the widget reports a change.
 */
using UnityEngine;

public class ScaleViewPortOnAnchorUpdate : MonoBehaviour
{
    public UIWidget mapPositionar;
    public Transform viewPort;

	public void OnEnable ()
    {
        // Assignment replaces any handler already set on onChange.
        mapPositionar.onChange = ChangeViewport;
    }

    void ChangeViewport()
    {
        if (I2.Loc.LocalizationManager.IsRight2Left)
        {
            viewPort.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }
        else
        {
            viewPort.transform.localRotation = Quaternion.identity;
        }

        viewPort.transform.localScale = new Vector3(mapPositionar.width, mapPositionar.height, 1);
    }
	
}
