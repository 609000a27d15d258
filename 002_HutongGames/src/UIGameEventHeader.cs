/*
 * A header block that sets the title and button text when they are given and rebinds the goto
 * button to one callback. It shows either the kill-state holder or the default holder, never both.
 */
using UnityEngine;

public class UIGameEventHeader : UIGameEventBlock
{
	public UILabel titleLabel;
	public UIButton gotoButton;
	public GameObject defaultHolder;
	public GameObject killHolder;

	public void SetupVisuals(string title, string buttonTitle, EventDelegate.Callback onClick, bool isKillState)
	{
		if(title != null)
            {
		    titleLabel.text = title;
            }
		if(buttonTitle != null)
		{
		    gotoButton.GetComponentInChildren<UILabel>().text = buttonTitle;
		}
		gotoButton.onClick.Clear();
		EventDelegate.Add(gotoButton.onClick, onClick);

		NGUITools.SetActive(killHolder, isKillState);
		NGUITools.SetActive(defaultHolder, !isKillState);
	}
}
