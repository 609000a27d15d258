/*
 * Lists the player's incoming marches and rebuilds the list whenever GameManager raises
 * UpdateIncomingMarches while the window is enabled. The rebuild runs as a coroutine across
 * frames: it waits for a frame end, destroys the old rows, waits again, and adds one anchored row
 * per march. It then resets the scroll view and grid and toggles the no-marches notice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIWatchtower : MonoBehaviour
{
	public UIGrid grid;
	public GameObject prefab;
	public UIScrollView scrollview;
	public GameObject noMarches;

	public void Awake()
	{
		// Overwrites any inspector value with the scroll view on the grid's parent.
		scrollview = grid.transform.parent.gameObject.GetComponent<UIScrollView>();
	}

	public void OnEnable()
	{
		GameManager.UpdateIncomingMarches += UpdateView;
		UpdateView();
	}

	public void OnDisable()
	{
		GameManager.UpdateIncomingMarches -= UpdateView;
	}

	public void ClearList()
	{
		// Children are copied out first, because destroying them while iterating the transform
		// would change it mid-loop.
		var children = new List<GameObject>();
		foreach(Transform child in grid.transform)
		{
			children.Add(child.gameObject);
		}

		foreach(var child in children)
		{
			NGUITools.DestroyImmediate(child);
		}
	}

	public void UpdateView()
	{
		// A rebuild still waiting is replaced, so the marches are listed once.
		StopAllCoroutines();
		StartCoroutine(IUpdateView());
	}

	private IEnumerator IUpdateView()
	{
		yield return new WaitForEndOfFrame();

		ClearList();

		yield return new WaitForEndOfFrame();

		//now update with new incomingmarches
		foreach(IncomingMarch marchInfo in GameManager.Instance.PlayerIncomingMarches)
		{
			var newGameObject = NGUITools.AddChild(grid.gameObject, prefab);
		
			var widget = newGameObject.GetComponent<UIWidget>();
			widget.leftAnchor.target = grid.transform.parent;
			widget.leftAnchor.absolute = 0;
			widget.rightAnchor.target = grid.transform.parent;
			widget.rightAnchor.absolute = 0;
			widget.ResetAndUpdateAnchors();
	        
			var incomingMarchMenuItem = newGameObject.GetComponent<UIIncomingMarchMenuItem>();
			incomingMarchMenuItem.Set(marchInfo);
		}
               
		scrollview.ResetPosition();
		grid.Reposition();

		yield return new WaitForEndOfFrame();

		if(GameManager.Instance.PlayerIncomingMarches.Count >= 1)
		{
			NGUITools.SetActive(noMarches, false);
		}
		else
		{
			NGUITools.SetActive(noMarches, true);
		}
	}
}
