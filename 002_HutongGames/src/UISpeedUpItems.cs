using UnityEngine;

/// <summary>
/// The speed-up items window; timerPressed is the queue timer it speeds up.
/// </summary>
public class UISpeedUpItems : MonoBehaviour
{
	public static QueueTimer timerPressed;
}
