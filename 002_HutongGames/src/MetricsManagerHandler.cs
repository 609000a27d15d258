using UnityEngine;

/// <summary>
/// Records the player's actions for the game's metrics; the records go to the log.
/// </summary>
public static class MetricsManagerHandler
{
	public static void Log_ActionCityView(string action, string details)
	{
		Debug.Log("Metrics: City View: " + action + ": " + details);
	}
}
