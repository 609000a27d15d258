/*
 * Waits for the game's event list, then shows this city tile's faction flag animated for the
 * user's faction in the first world domination event; this reruns on every enable.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public class AnimateFlag : MonoBehaviour
{
  private void OnEnable()
  {
    StartCoroutine(WaitForUser());
  }

  private IEnumerator WaitForUser()
  {
    yield return new WaitUntil(() => Game.Instance.GameEvents != null);
    
    var activeEvent = (WorldDominationEvent)Game.Instance.GameEvents.FirstOrDefault(g => g.GameEventType == GameEvent.EventType.WorldDomination);

    var factionFlag = gameObject.GetComponent<UICityTile>().factionFlag;

    
    // No event or Faction.None leaves the flag untouched; a faction other than the two below shows
    // the flag without setting a state.
    if (activeEvent != null && activeEvent.UserFaction != Faction.None)
    {
      NGUITools.SetActive(factionFlag.gameObject, true);
      
      if (activeEvent.UserFaction == Faction.Faction1)
      {
        factionFlag.GetComponent<Animator>().SetInteger("Play State", 1);
      }
      else if (activeEvent.UserFaction == Faction.Faction2)
      {
        factionFlag.GetComponent<Animator>().SetInteger("Play State", 2);
      }
    }
    
    
  }
}
