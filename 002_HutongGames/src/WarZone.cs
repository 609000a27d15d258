/*
 * Finds the wonder centre, a fixed point in each kingdom's display coordinates, and checks whether
 * a grid tile lies within the war zone radius of it.
 */
using UnityEngine;

public static class WarZone
{
    private static Vector2 wonderCenter = new Vector2(256, 512);

    public static Vector2 GetCenterDisplayCoordinates()
    {
        return new Vector2(wonderCenter.x, wonderCenter.y);
    }

    public static Vector2 GetCenterGridCoordinates(int realKingdom)
    {
        return Game.Instance.Kingdoms.GetGridPositionFromRealKingdom((int)wonderCenter.x, (int)wonderCenter.y,
            realKingdom);
    }

    public static bool IsTileInForest(Vector2 coords)
    {
        // The tile's own kingdom gives the centre used; the check is a strict Euclidean distance,
        // so a tile exactly at the radius is outside.
        return (coords - GetCenterGridCoordinates(Game.Instance.Kingdoms.GetRealKingdomId(coords)))
            .magnitude < Game.Instance.WarZoneRadius;
    }
}
