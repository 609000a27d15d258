using UnityEngine;

/// <summary>
/// The how-it-works window of an event: its title and how each action scores.
/// </summary>
public class UIGameEventHowItWorks : MonoBehaviour
{
	public UILabel title;

	public UIGrid grid;

	public GameObject pointsListing;

	public void PickEvent(GameEvent gameEvent)
	{
		title.text = gameEvent.Title;
		Utils.ClearChildren(grid.transform);
		foreach (var point in gameEvent.Requirements)
		{
			NGUITools.AddChild(grid.gameObject, pointsListing).GetComponent<UIGameEventPointListing>().SetLocalization(point.Key, point.Value, gameEvent);
		}
		grid.Reposition();
	}
}
