/*
 * Switches the block between its default and title layouts. It can also replace the default
 * description, reshaping it for right-to-left languages with a line length of 40.
 */
using UnityEngine;

public class UIGameEventPoints : UIGameEventBlock
{
	public GameObject defaultParent;

	public GameObject titleParent;

	public UILabel defaultDescriptionLabel;

	public UIProgressBar eventProgressBar;

	public UILabel step1Points;

	public UILabel step2Points;

	public UILabel step3Points;

	public void SetUpVisuals(bool isDefault, string defaultDescription = null)
	{
		NGUITools.SetActive(defaultParent, isDefault);
		NGUITools.SetActive(titleParent, !isDefault);
		// A null description leaves the label's current text.
		if (defaultDescription != null)
		{
			defaultDescriptionLabel.text = defaultDescription;
			if (I2.Loc.LocalizationManager.IsRight2Left)
			{
				defaultDescriptionLabel.text = I2.Loc.LocalizationManager.ApplyRTLfix(defaultDescriptionLabel.text, 40, false);
			}
		}
	}
}
