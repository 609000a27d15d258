using UnityEngine;

/// <summary>
/// A march on the kingdom map: its moving figure, its cached data and the time left to its destination.
/// </summary>
public class March : MonoBehaviour
{
	public Animator animator;

	public MarchCacheResource cacheResource;

	public float TimeLeft { get; set; }
}
