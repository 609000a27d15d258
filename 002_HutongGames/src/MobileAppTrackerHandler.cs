using UnityEngine;

/// <summary>
/// Reports the store's currency and completed purchases to the app tracker; the reports go to the log.
/// </summary>
public static class MobileAppTrackerHandler
{
	public static void TrackCurrencyCode(string currencyCode)
	{
		Debug.Log("Tracker: currency " + currencyCode);
	}

	public static void TrackPurchaseCompleted(string price, string productId, string productName, string currencyCode)
	{
		Debug.Log("Tracker: purchase " + productId + " (" + productName + ") " + price + " " + currencyCode);
	}
}
