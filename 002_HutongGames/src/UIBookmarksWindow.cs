/*
 * Shows the player's bookmarks in a scrollable grid filtered by the active tab toggle. A refresh
 * waits for the end of the frame, rebuilds the grid from Game.Instance.Bookmarks for the chosen
 * category and toggles the empty-state message, then 0.3 seconds later writes the count and
 * capacity into the All tab title. The add button is hidden once capacity reaches its maximum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using UnityEngine;

public class UIBookmarksWindow : MonoBehaviour
{
	[Header("Toggles")]
	public UIToggle allToggle;
	public UIToggle favouriteToggle;
	public UIToggle friendToggle;
	public UIToggle enemyToggle;
	public UIScrollView scrollView;
	public UIGrid grid;
	public GameObject bookmarkPrefab;
	public UILabel emptyStateLabel;
	public UILabel allTabTitle;
	public UIButton addBookmarkButton;
	public UIWidget emptyState;
	
	/// <summary>
	/// Name of the toggle GameObject last switched on; the names Favourite, Friend and Enemy select
	/// a filter.
	/// </summary>
	private string currentOpenCategory;

	private void OnEnable()
	{
		RefreshView();
	}

	/// <summary>
	/// During a toggle event UIToggle.current is set: switching on stores that toggle's name and
	/// refreshes, switching off does nothing; otherwise, as from OnEnable, the stored category is
	/// reused.
	/// </summary>
	public void RefreshView()
	{
		var openContent = string.Empty;

		if (UIToggle.current != null)
		{
			if (UIToggle.current.value)
			{
				openContent = UIToggle.current.gameObject.name;
				currentOpenCategory = UIToggle.current.gameObject.name;

				StartCoroutine(IRefreshView(openContent));
			}
		}
		else
		{
			StartCoroutine(IRefreshView(currentOpenCategory));
		}
		
	}

	private IEnumerator IRefreshView(string contentType)
	{
		yield return new WaitForEndOfFrame();
		
		HandleBookmarkButton();
		
		switch (contentType)
		{
			case "Favourite": GetBookmarksByCategory(Bookmark.AvatarType.Favourite);
				break;
			case "Friend": GetBookmarksByCategory(Bookmark.AvatarType.Friend);
				break;
			case "Enemy": GetBookmarksByCategory(Bookmark.AvatarType.Enemy);
				break;
			// Any other name, including "All" or a null category before a tab was chosen, lists
			// all bookmarks.
			default:
				GetAllBookmarks();
				break;
		}
		
		StartCoroutine(UpdateAllTabTitle());
	}

	private IEnumerator UpdateAllTabTitle()
	{
		yield return new WaitForSeconds(0.3f);
		allTabTitle.text = $"{ScriptLocalization.BookmarkLabelAll} ({Game.Instance.Bookmarks.Count}/{Game.Instance.BookmarksCapacity})";
		HandleBookmarkButton();
	}

	private void HandleBookmarkButton()
	{
		// Only hides the button and moves the panel's bottom anchor to 10; nothing here shows it
		// again.
		if (Game.Instance.BookmarksCapacity >= Game.Instance.MaxBookmarksCapacity)
		{
			NGUITools.SetActive(addBookmarkButton.gameObject, false);
			var panel = scrollView.GetComponent<UIPanel>();
			panel.bottomAnchor.absolute = 10;
		}
	}

	private void GetAllBookmarks()
	{
		// Sorted by the numeric value of the avatar type so each category appears as one block.
		var bms = Game.Instance.Bookmarks.OrderBy(x => (int) x.Avatar).ToList();
		GetBookmarks(bms);
	}

	private void GetBookmarksByCategory(Bookmark.AvatarType category)
	{
		var bms = Game.Instance.Bookmarks.FindAll(x => x.Avatar == category);
		GetBookmarks(bms);
	}

	private void GetBookmarks(List<Bookmark> list)
	{
		// Old rows are removed before new ones are added, and the repositioning after the loop
		// lays out the new rows.
		Utils.ClearChildren(grid.transform);
		if (list != null) HandleEmptyState(list.Count);

		foreach (var bookmark in list)
		{
			AddBookmarkItem(bookmark);
		}
		
		scrollView.ResetPosition();
		grid.Reposition();
		grid.repositionNow = true;
	}

	private void HandleEmptyState(int itemsNumber)
	{
		NGUITools.SetActive(emptyState.gameObject, itemsNumber == 0);

		// Only the tab named "All" gets the general notice; any other category gets the per-type
		// notice.
		if (currentOpenCategory == "All")
		{
			emptyStateLabel.text = ScriptLocalization.NoBookmarksNotice;
		}
		else
		{
			emptyStateLabel.text = ScriptLocalization.NoBookmarksOfThisTypeNotice;
		}
	}

	private void AddBookmarkItem(Bookmark bookmark)
	{
		var go = NGUITools.AddChild(grid.gameObject, bookmarkPrefab);
		var widget = go.GetComponent<UIWidget>();
		// Anchoring both sides to the scroll view stretches each row to its width.
		widget.leftAnchor.target = scrollView.transform;
		widget.rightAnchor.target = scrollView.transform;
		widget.ResetAndUpdateAnchors();

		var bookmarkItem = go.GetComponent<UIBookmarkListItem>();
		bookmarkItem.Set(bookmark);
	}
}
