/// <summary>
/// A map position the player saved, with the avatar that sorts it into a bookmarks tab.
/// </summary>
public class Bookmark
{
	public enum AvatarType
	{
		Favourite,
		Friend,
		Enemy
	}

	public string Name { get; set; }

	public AvatarType Avatar { get; set; }
}
