using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The kingdom map cells this client is subscribed to for live updates.
/// </summary>
public static class CellSubscriptionManager
{
	public static HashSet<Vector2> SubscribedCells = new HashSet<Vector2>();

	public static int GetSubscribedCellsCount()
	{
		return SubscribedCells.Count;
	}
}
