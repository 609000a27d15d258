/*
 * A leaders block that updates only the title, subtitle and footer passed as non-null, and rebinds
 * the button to a single callback.
 */
using UnityEngine;

public class UIGameEventEventLeaders : UIGameEventBlock
{
	public GameObject rowPrefab;
	public UIGridHeight grid;
	public UILabel titleLabel;
	public UILabel subtitleLabel;
	public UILabel footerLabel;
	public UIButton button;

      public void SetupVisuals(string title, string subtitle, string footer, EventDelegate.Callback onClick)
      {
            if (title != null)
            {
                titleLabel.text = title;
            }
		if(subtitle != null)
		{
            subtitleLabel.text = subtitle;
            // In a right-to-left language the subtitle goes through ApplyRTLfix, with the 40 and
            // false arguments passed as they stand.
            if(I2.Loc.LocalizationManager.IsRight2Left)
            {
                subtitleLabel.text = I2.Loc.LocalizationManager.ApplyRTLfix(subtitleLabel.text, 40, false);
            }
		}
            if (footer != null)
            {
                footerLabel.text = footer;
            }
		button.onClick.Clear();
		EventDelegate.Add(button.onClick, onClick);
      }
}
