using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// Stores the free speed-up button of the timer handed to it by an earlier step.
    /// </summary>
    [ActionCategory(ActionCategory.GUI)]
    public class GetSpeedUpButton : FsmStateAction
    {
        public FsmGameObject storeButton;

        UIQueueTimer timer;

        public void TimerSetup(UIQueueTimer timer)
        {
            this.timer = timer;
        }

        public override void OnEnter()
        {
            storeButton.Value = timer.freeSpeedUpButton.gameObject;
            Finish();
        }
    }
}
