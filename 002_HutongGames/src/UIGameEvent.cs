using UnityEngine;

/// <summary>
/// The events window: its type buttons open the running event of that type in the current-event screen.
/// </summary>
public class UIGameEvent : MonoBehaviour
{
	public UICurrentEvent currentEvent;

	/// <summary>
	/// Reopens the screen on the first loaded event of the type; with none, the screen stays closed.
	/// </summary>
	public void PickEventType(GameEvent.EventType type)
	{
		GameEvent gameEvent = Game.Instance.GameEvents.Find(e => e.GameEventType == type);
		NGUITools.SetActive(currentEvent.gameObject, false);
		if (gameEvent != null)
		{
			currentEvent.OpenEvent(gameEvent);
			NGUITools.SetActive(currentEvent.gameObject, true);
		}
	}
}
