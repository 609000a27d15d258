using UnityEngine;

/// <summary>
/// A row of the bookmarks window.
/// </summary>
public class UIBookmarkListItem : MonoBehaviour
{
	public UILabel nameLabel;

	public void Set(Bookmark bookmark)
	{
		nameLabel.text = bookmark.Name;
	}
}
