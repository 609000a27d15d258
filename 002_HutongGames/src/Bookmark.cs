using SimpleJson;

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

	public Bookmark()
	{
	}

	/// <summary>
	/// Reads the server's {"name", "avatar": AvatarType number}.
	/// </summary>
	public Bookmark(JSONNode json)
	{
		Name = ConvertJson.ToString(json.GetValue("name"));
		Avatar = (AvatarType)ConvertJson.ToInt32(json.GetValue("avatar"));
	}

	public string Name { get; set; }

	public AvatarType Avatar { get; set; }
}
