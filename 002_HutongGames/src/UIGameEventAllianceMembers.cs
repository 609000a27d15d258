/*
 * Rebuilds the alliance event member list each time the object is enabled. OnEnable adds one
 * prefab row per entry in Game.Instance.AllianceEventMembers, fills it, and stretches it across
 * the grid's parent with a 10-unit inset on each side. It then repositions the grid. OnDisable
 * destroys every row, so the next enable starts from an empty grid.
 */
using SimpleJson;
using UnityEngine;

public class UIGameEventAllianceMembers : MonoBehaviour
{
	public GameObject memberPrefab;

	public UIGrid grid;

	public UIScrollView scrollView;

	private void Awake()
	{
	}

	private void OnEnable()
	{
		DisplayAllianceEventMembers();
		// The scroll is reset only after the rows exist, so the view opens at the first member.
		scrollView.SetDragAmount(0f, 0f, updateScrollbars: false);
		scrollView.ResetPosition();
		scrollView.UpdatePosition();
		if (GetComponent<SpringPanel>() != null)
		{
			GetComponent<SpringPanel>().enabled = true;
		}
	}

	private void DisplayAllianceEventMembers()
	{
		JSONArray allianceEventMembers = Game.Instance.AllianceEventMembers;
		for (int i = 0; i < allianceEventMembers.Count; i++)
		{
			GameObject row = NGUITools.AddChild(grid.gameObject, memberPrefab);
			UIWidget widget = row.GetComponent<UIWidget>();
			UIGameEventAllianceMemberDisplay memberDisplay = row.GetComponent<UIGameEventAllianceMemberDisplay>();
			memberDisplay.Set(allianceEventMembers[i]);
			widget.leftAnchor.target = grid.transform.parent.transform;
			widget.rightAnchor.target = grid.transform.parent.transform;
			widget.leftAnchor.absolute = 10;
			widget.rightAnchor.absolute = -10;
			widget.ResetAndUpdateAnchors();
		}
		grid.Reposition();
		grid.repositionNow = true;
	}

	private void OnDisable()
	{
		// Takes child 0 each pass until the grid has no children left.
		while (grid.transform.childCount > 0)
		{
			NGUITools.Destroy(grid.transform.GetChild(0).gameObject);
		}
	}
}
