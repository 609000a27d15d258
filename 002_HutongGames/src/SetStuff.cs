/*
 * Context-menu helper that registers this object as its parent research item's availability
 * indicator and anchors its widget to the item's Icon child.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SetStuff : MonoBehaviour
{

	[ContextMenu("Set up stuff")]
	public void SetStuffUp()
	{
		UIResearchItem listItem = transform.parent.GetComponent<UIResearchItem>();
		listItem.availableIndicator = this.gameObject;
		UIWidget myWidget = GetComponent<UIWidget>();
		Transform icon = listItem.transform.Find("Icon");
		// These anchors place a 30-unit square at the icon's bottom-right corner.
		myWidget.bottomAnchor.Set(icon, 0f, 0f);
		myWidget.topAnchor.Set(icon, 0f, 30f);
		myWidget.rightAnchor.Set(icon, 1f, 0f);
		myWidget.leftAnchor.Set(icon, 1f, -30f);
	}
}
