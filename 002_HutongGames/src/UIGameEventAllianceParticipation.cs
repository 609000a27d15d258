/*
 * An empty layout block that only inherits UIGameEventBlock's stacking behaviour.
 */
using UnityEngine;

public class UIGameEventAllianceParticipation : UIGameEventBlock
{
}
