/*
 * Serializable group of a prefab, grid and anchor reference, holding no logic.
 */
using UnityEngine;

[System.Serializable]
public class PlayingFriendsDisplay
{
	public GameObject prefab;
	public UIGrid grid;
	public GameObject anchor;
}
