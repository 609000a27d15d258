using UnityEngine;

/// <summary>
/// The notice bar: shows the last notice's title, text and icon.
/// </summary>
public class UINotification : Singleton<UINotification>
{
	public UILabel title;

	public UILabel description;

	public UISprite icon;

	public void Show(string title, string description, string iconSprite)
	{
		this.title.text = title;
		this.description.text = description;
		icon.spriteName = iconSprite;
	}
}
