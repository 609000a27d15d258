using UnityEngine;

public partial class WorldDominationString : MonoBehaviour
{
	/// <summary>
	/// The sample world-domination event that the constructor builds, as nested Boo hashes.
	/// </summary>
	public Boo.Lang.Hash WorldDominationEventString;
}
