using UnityEngine;

/// <summary>
/// The Google Play modal's view where the player picks the game on this device or the one on Google Play.
/// </summary>
public class GPSelectAccountView : MonoBehaviour
{
}
