/*
 * A description block whose overloads either set the label text or replace the button's click
 * handlers with one callback.
 */
using UnityEngine;

public class UIGameEventDescription : UIGameEventBlock
{
	public UILabel textLabel;
	public UIButton button;

	public void SetupVisuals(EventDelegate.Callback onClick)
	{
		button.onClick.Clear();
		EventDelegate.Add(button.onClick, onClick);
	}

	public void SetupVisuals(string text)
	{
        textLabel.text = text;
	}
}
