/*
 * Base for vertically stacked event-window blocks: SetLayout places a block at a running height
 * and lowers that height by the block's height plus its top offset.
 */
using UnityEngine;

public class UIGameEventBlock : MonoBehaviour
{
	protected float topOffset;

	public virtual float BlockHeight { get { return ThisWidget.height; } }
	public UIWidget ThisWidget 
	{
		get
		{
			var myWidget = this.GetComponent<UIWidget>();
			if(myWidget == null) myWidget = GetComponent<UISprite>();
			return myWidget;
		}
	}

	public GameObject SetLayout(Transform parentTransform, ref float lastHeight)
	{
		ThisWidget.transform.localPosition = new Vector3(this.transform.localPosition.x, lastHeight - topOffset, 0);
		
        ThisWidget.leftAnchor.target = parentTransform;
		ThisWidget.leftAnchor.absolute = 0;
		
        ThisWidget.rightAnchor.target = parentTransform;
		ThisWidget.rightAnchor.absolute = 0;

		// With lastHeight 0, topOffset 10 and height 50, the block sits at -10 and the next one
		// starts at -60.
		lastHeight = lastHeight - (BlockHeight + topOffset);                                
		return this.gameObject;
	}
}
