/*
 * Puts the points title on both labels and shows the component title only when asked. Hiding the
 * title sets topOffset to -65; otherwise it is 0.
 */
using UnityEngine;

public class UIGameEventTimer : UIGameEventBlock
{
	public UILabel componentTitle;

	public UILabel eventTimerTitle;

	public UILabel eventTimer;

	public UILabel eventPoints;

	public UILabel eventPointsTitle;

	public void SetupVisuals(string pointsTitle, bool useComponentTitle)
	{
		componentTitle.text = (eventPointsTitle.text = pointsTitle);
		NGUITools.SetActive(componentTitle.gameObject, useComponentTitle);
		topOffset = (useComponentTitle ? 0 : (-65));
	}
}
