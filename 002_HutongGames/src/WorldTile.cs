using UnityEngine;

/// <summary>
/// A cell of the kingdom map: its grid position, whether a monster stands on it and at what level, and the cached
/// data of what it holds.
/// </summary>
public class WorldTile : MonoBehaviour
{
	public CacheResource cacheResource;

	public Vector2 gridPosition;

	public bool isMonster;

	public int level;

	public Vector2 GetGridPosition()
	{
		return gridPosition;
	}

	public int GetLevel()
	{
		return level;
	}

	public bool IsMonster()
	{
		return isMonster;
	}
}
