/*
 * Clicking forwards this object's configured event type to the game event screen.
 */
using UnityEngine;

public class UIEventTypePicker : MonoBehaviour
{
	public GameEvent.EventType GameEventType = GameEvent.EventType.UserEvent;

	public void OnClick()
	{
		GameManager.Instance.uiScripts.uiGameEvent.PickEventType(GameEventType);
	}
}
