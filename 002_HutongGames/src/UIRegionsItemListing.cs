/// <summary>
/// A region row of the event status window: the holder's icon, the region's name and its bonus.
/// </summary>
public class UIRegionsItemListing : UIGameEventBlock
{
	public UISprite icon;

	public UILabel regionName;

	public UILabel bonus;

	public void Set(string iconSprite, string name, string bonusText)
	{
		icon.spriteName = iconSprite;
		regionName.text = name;
		bonus.text = bonusText;
	}
}
