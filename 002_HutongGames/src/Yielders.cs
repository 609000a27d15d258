using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shares one WaitForSeconds per duration, so repeated waits do not allocate.
/// </summary>
public static class Yielders
{
	private static readonly Dictionary<float, WaitForSeconds> waits = new Dictionary<float, WaitForSeconds>();

	public static WaitForSeconds Get(float seconds)
	{
		WaitForSeconds wait;
		if (!waits.TryGetValue(seconds, out wait))
		{
			wait = new WaitForSeconds(seconds);
			waits.Add(seconds, wait);
		}
		return wait;
	}
}
