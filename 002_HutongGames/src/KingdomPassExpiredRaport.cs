/*
 * Builds a report whose tile position comes from details.coordinates: x and y go to x and y, and
 * "k" goes to z. When the coordinates are absent it stays at Vector3.zero.
 */
using UnityEngine;
using SimpleJson;

public class KingdomPassExpiredRaport : Report
{
	public KingdomPassExpiredRaport (JSONNode report) : base (report)
	{
		JSONNode details = (JSONNode)report.GetValue("details"); 
		JSONNode coords = (JSONNode)details.GetValue("coordinates");

		TilePosition = Vector3.zero;
		if (coords != null) {
			TilePosition = new Vector3 (ConvertJson.ToFloat (coords.GetValue ("x")), ConvertJson.ToFloat (coords.GetValue ("y")), ConvertJson.ToFloat (coords.GetValue ("k")));
		}
	}

	public Vector3 TilePosition { get; private set; }
}
