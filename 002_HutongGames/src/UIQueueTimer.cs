using UnityEngine;

/// <summary>
/// A progress bar of a queue timer, with its free speed-up button.
/// </summary>
public class UIQueueTimer : MonoBehaviour
{
	public QueueTimer QueueTimer;

	public UIButton freeSpeedUpButton;
}
