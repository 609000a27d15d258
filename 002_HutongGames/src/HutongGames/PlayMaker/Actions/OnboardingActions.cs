/*
 * PlayMaker state actions that steer the onboarding flow by checking game state and either firing
 * one of their configured FsmEvents or calling Finish. The coroutines run on GameManager.Instance,
 * because an FsmStateAction cannot start one itself. They poll shared static GameManager flags and
 * counters, with a time limit on most of the waits. The queue check wires free speed-up buttons to
 * its own handler. It can also pass its timer to the GetSpeedUpButton action in another state.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;


namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.StateMachine)]
    public class OnBoardingWaitForMap : FsmStateAction
    {

        public override void OnEnter()
        {
            // The action does not finish here. It finishes only when the coroutine reaches Finish.
            GameManager.Instance.StartCoroutine(IEnter());
        }

        private IEnumerator IEnter()
        {
            float timeOut = 0f;

            // After the initial one-second pause, the loop polls every 0.1 s. It stops when the
            // subscription count catches up or after about 100 polls, so the whole wait lasts
            // roughly 11 s at most.
            yield return new WaitForSeconds(1f);

            while (GameManager.onboardingCellsSubscriptionNr < CellSubscriptionManager.GetSubscribedCellsCount() && timeOut < 10f)
            {
                yield return new WaitForSeconds(0.1f);
                timeOut += 0.1f;
            }

            Finish();
        }

        
    }
    
    [ActionCategory(ActionCategory.StateMachine)]
    public class OnboardingCheckBuildingConstructed : FsmStateAction
    {
        public int typeBuilding;
        public FsmEvent GoToNextStep;
        public FsmEvent GoToBuildStep;
        public FsmEvent SkipBuildingSteps;

        
        public override void OnEnter()
        {
            // Only the Farm and Barracks values are handled. Any other typeBuilding value fires no
            // event and simply finishes.
            switch (typeBuilding)
            {
                case (int)BuildingsTypes.BuildingsEnum.Farm:
                    // The checks run in priority order. A finished building skips the steps, a
                    // build of this same type already in progress jumps to the build step, and
                    // anything else advances normally.
                    if (Game.Instance.HasFarmBuildingBuilt())
                    {
                        Fsm.Event(SkipBuildingSteps);
                    }
                    else if (GameManager.isBuildingInProgress && GameManager.isBuildingType == (int)BuildingsTypes.BuildingsEnum.Farm)
                    {
                        Fsm.Event(GoToBuildStep);
                    }
                    else
                    {
                        Fsm.Event(GoToNextStep);
                    }
                    break;
                case (int)BuildingsTypes.BuildingsEnum.Barracks:
                    if (Game.Instance.HasBarrackBuildingBuilt())
                    {
                        Fsm.Event(SkipBuildingSteps);
                    }
                    else if (GameManager.isBuildingInProgress && GameManager.isBuildingType == (int)BuildingsTypes.BuildingsEnum.Barracks)
                    {
                        Fsm.Event(GoToBuildStep);
                    }
                    else
                    {
                        Fsm.Event(GoToNextStep);
                    }
                    break;

            }
            Finish();
        }
    }


    [ActionCategory(ActionCategory.StateMachine)]
    public class OnBoardingCheckIfHasTroops : FsmStateAction
    {
        
        public FsmEvent GoToNextStep;
        public FsmEvent GoToFreeStep;
        public FsmEvent SkipTrainingSteps;

        public int troopTier;
        public int troopType;
        public int troopsNeeded;

        public override void OnEnter()
        {
          
                // The comparison is strict, so with troopsNeeded 5, exactly 5 troops does not
                // skip. The PlayerPrefs key alone is enough to skip.
                if (GetTroopsFromJson(Game.Instance.UserTroops, (uint)troopTier, (uint)troopType) > troopsNeeded || PlayerPrefs.HasKey("OnboardingMonsterAttacked"))
                    Fsm.Event(SkipTrainingSteps);
                else
                {

                    TrainTroopsTimer timer = Game.Instance.TrainTimer;
                    // A non-null TrainTimer selects the free step instead of the normal next step.
                    if (timer != null)
                    {
                        Fsm.Event(GoToFreeStep);
                    }
                    else
                    {
                        Fsm.Event(GoToNextStep);
                       

                    }
                }

        }


        /// <summary>
        /// UserTroops is read as nested string keys, tier first and then type. For example, tier 1
        /// and type 3 read json["1"]["3"]. A missing key at either level returns 0.
        /// </summary>
        private int GetTroopsFromJson(SimpleJson.JSONNode json, uint tier, uint type)
        {
            SimpleJson.JSONNode tmpJson;
            object tmpObject;
            if (json.TryGetValue(tier.ToString(), out tmpObject))
            {
                tmpJson = tmpObject as SimpleJson.JSONNode;
                if (tmpJson.TryGetValue(type.ToString(), out tmpObject))
                {
                    int count = ConvertJson.ToInt32(tmpObject);
                    return count;
                }
            }

            return 0;
        }
    }
    

    [ActionCategory(ActionCategory.StateMachine)]
    public class OnboardingCheckQueueFinished : FsmStateAction
    {
        public QueueType type;
        public FsmGameObject progressBarContainer;
        public FsmGameObject StepToDeactivate;
        public FsmEvent timerButtonPressed;
        public FsmBool sendTimer;
        public FsmString sendTimerState;

        /// <summary>
        /// The coroutine, OnUpdate and the button handler all share these two fields. timerFound is
        /// set only after a timer has been located.
        /// </summary>
        UIQueueTimer timer;
        bool timerFound;

        public override void OnEnter()
        {
            GameManager.Instance.StartCoroutine(WaitForTimer());
        }



        public override void OnUpdate()
        {
            CheckIfTimerFinished();
        }

        IEnumerator WaitForTimer()
        {
            // No progress bar is searched for until the static building flag turns true.
            yield return new WaitUntil(() => GameManager.isBuildingInProgress);

            timer = GetTimerForProgressBar();
            TimerSetup();
        }



        void TimerSetup()
        {
            if (timer != null)
            {
                Debug.Log("Found Timer --------------  ");
                timerFound = true;
                EventDelegate.Add(timer.freeSpeedUpButton.onClick, FreeButtonPressed);
                // The cast holds because GetTimerForProgressBar only returns bars whose QueueTimer
                // is an UpgradeBuildingTimer. TileId indexes GameManager.cityTiles, and the first
                // UICityTile is taken from the children, including inactive ones.
                GameObject tile = GameManager.cityTiles[(int)((UpgradeBuildingTimer)timer.QueueTimer).TileId];
                UICityTile uiTile = tile.GetComponentsInChildren<UICityTile>(true)[0];
                EventDelegate.Add(uiTile.freeUpgradeButton.onClick, FreeButtonPressed);

            }
        }
        /// <summary>
        /// Returns the first child bar that holds a Farm upgrade timer, or null if there is none.
        /// </summary>
        UIQueueTimer GetTimerForProgressBar()
        {
            if (progressBarContainer.Value.transform.childCount == 0)
            {
                return null;
            }
            foreach (Transform bar in progressBarContainer.Value.transform)
            {
                UIQueueTimer t = bar.GetComponent<UIQueueTimer>();
                if (t != null && t.QueueTimer is UpgradeBuildingTimer)
                {
                    if (((UpgradeBuildingTimer)t.QueueTimer).TypeId == (int)BuildingsTypes.BuildingsEnum.Farm)
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        void CheckIfTimerFinished()
        {

            // Unity's overloaded == reports a destroyed component as null. When the bar's timer
            // component disappears after a timer was found, the action finishes and hides the
            // step.
            if (timerFound && (timer == null))
            {
                // Cleared as a press clears it, so the buttons' handlers act no more.
                timerFound = false;
                Finish();
                DeactivateStep();
            }
        }

        void FreeButtonPressed()
        {
            // Both buttons call this handler. The timerFound guard lets only the first press act,
            // and it also stops the per-frame check from finishing the action later.
            if (timerFound)
            {
                DeactivateStep();
                if (sendTimer.Value)
                {
                    // The first action of the state named by sendTimerState must be a
                    // GetSpeedUpButton, which receives the same timer.
                    GetSpeedUpButton st = (GetSpeedUpButton)Fsm.GetState(sendTimerState.Value).Actions[0];
                    st.TimerSetup(timer);
                }
                Fsm.Event(timerButtonPressed);
                timerFound = false;
            }


        }
        void DeactivateStep()
        {

            // This checks only the FsmGameObject wrapper for null, not its Value.
            if (StepToDeactivate != null)
                StepToDeactivate.Value.SetActive(false);
        }


    }




    [ActionCategory(ActionCategory.StateMachine)]
    public class OnboardingWaitForMarch : FsmStateAction
    {
        March march;
        float timeout;


        public override void OnEnter()
        {
            // The grid is centred on the user's coordinates before the wait for a march begins.
            KingdomGridHandler.Instance.CenterGridPosition(new Vector2(Game.Instance.User.X, Game.Instance.User.Y));
            GameManager.Instance.StartCoroutine(IWaitForMarch());

        }

        private IEnumerator IWaitForMarch()
        {
            timeout = 0;
            // Polls every 0.1 s for about 2 s, looking for the first march whose resource owner is
            // the current user.
            while (march == null && timeout < 2)
            {
                yield return new WaitForSeconds(0.1f);
                timeout += 0.1f;
                march = MarchManager.Instance.Marches.FirstOrDefault(x => x.cacheResource.UserId == Game.Instance.User.Id);

            }
            if (march != null)
            {
                // Each frame, the scroll view moves to the negative of the animator's local
                // position so the march stays centred, until TimeLeft drops to 0. If no march is
                // found, the action finishes right after the search ends.
                while (march.TimeLeft > 0)
                {
                    if (KingdomGridHandler.Instance.scrollView != null && march.animator != null)
                    {

                        KingdomGridHandler.Instance.scrollView.transform.localPosition = -1f * march.animator.transform.localPosition;
                    }
                    yield return new WaitForEndOfFrame();
                }
            }


            Finish();
        }

    }
}
