/*
 * Re-reads the world tile at the stored closest-monster position, centres the grid on it and sends
 * CenterFinished when it is a level-1 monster. In every other case, including no tile, it sends
 * GoToStep20. The tile stays in ClosestLowLevelMonster for later actions.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.GUI)]
    public class NGUICenterOnMonster : FsmStateAction
    {
        UIWidget centerObject;

        public FsmEvent CenterFinished;
        public FsmEvent GoToStep20;

        public override void OnEnter()
        {
            Game.Instance.ClosestLowLevelMonster = KingdomGridHandler.Instance.GetWorldTile(Game.Instance.ClosestLowLevelMonsterPosition);
            if (Game.Instance.ClosestLowLevelMonster != null && Game.Instance.ClosestLowLevelMonster.IsMonster() && Game.Instance.ClosestLowLevelMonster.GetLevel() == 1)
            {
                KingdomGridHandler.Instance.CenterGridPosition(Game.Instance.ClosestLowLevelMonster.GetGridPosition());
                Fsm.Event(CenterFinished);
            }
            else
            {
                Fsm.Event(GoToStep20);
            }
        }
    }
}
