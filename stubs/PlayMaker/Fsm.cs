// Stand-in for PlayMaker's Fsm: a state machine that enters its start state, updates the active state's actions
// each frame and moves along a state's transitions when an event is sent.
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public class Fsm
    {
        private FsmState entering;
        private bool finishedSent;

        // The component that updates this machine and runs its actions' coroutines.
        public MonoBehaviour Owner { get; set; }

        public List<FsmState> States { get; } = new List<FsmState>();

        // Name of the state Start enters; the first added state unless set.
        public string StartState { get; set; }

        public FsmState ActiveState { get; private set; }

        public string ActiveStateName
        {
            get { return ActiveState != null ? ActiveState.Name : null; }
        }

        public bool Started { get; private set; }

        // When true, the owning PlayMakerFSM starts over from the start state each time it is enabled again.
        public bool RestartOnEnable { get; set; } = true;

        public FsmState AddState(string name, params FsmStateAction[] actions)
        {
            FsmState state = new FsmState(this, name);
            state.Actions = actions;
            States.Add(state);
            if (StartState == null)
            {
                StartState = name;
            }
            return state;
        }

        public FsmState GetState(string stateName)
        {
            return States.Find(s => s.Name == stateName);
        }

        // Leaves the active state, if any, and enters the start state. A machine with no owner gets one.
        public void Start()
        {
            if (Owner == null)
            {
                PlayMakerFSM host = new GameObject("FSM").AddComponent<PlayMakerFSM>();
                host.Adopt(this);
            }
            Stop();
            Started = true;
            FsmState start = StartState != null ? GetState(StartState) : null;
            if (start != null)
            {
                EnterState(start);
            }
        }

        public void Stop()
        {
            FsmState old = ActiveState;
            ActiveState = null;
            Started = false;
            if (old != null)
            {
                foreach (FsmStateAction action in old.Actions)
                {
                    action.OnExit();
                }
            }
        }

        // Calls OnUpdate of each unfinished action of the active state.
        public void Update()
        {
            FsmState state = ActiveState;
            if (state == null)
            {
                return;
            }
            foreach (FsmStateAction action in state.Actions)
            {
                if (ActiveState != state)
                {
                    return;
                }
                if (!action.Finished)
                {
                    action.OnUpdate();
                }
            }
            CheckFinished();
        }

        public void Event(FsmEvent fsmEvent)
        {
            if (fsmEvent != null)
            {
                Event(fsmEvent.Name);
            }
        }

        // Follows the active state's transition for this event: exits the old state's actions, enters the new one's.
        public void Event(string eventName)
        {
            string target;
            if (ActiveState == null || eventName == null || !ActiveState.Transitions.TryGetValue(eventName, out target))
            {
                return;
            }
            FsmState next = GetState(target);
            if (next == null)
            {
                return;
            }
            foreach (FsmStateAction action in ActiveState.Actions)
            {
                action.OnExit();
            }
            EnterState(next);
        }

        internal void CheckFinished()
        {
            FsmState state = ActiveState;
            if (state == null || state == entering || finishedSent)
            {
                return;
            }
            foreach (FsmStateAction action in state.Actions)
            {
                if (!action.Finished)
                {
                    return;
                }
            }
            finishedSent = true;
            Event(FsmEvent.Finished);
        }

        private void EnterState(FsmState state)
        {
            ActiveState = state;
            finishedSent = false;
            foreach (FsmStateAction action in state.Actions)
            {
                action.Finished = false;
            }
            entering = state;
            foreach (FsmStateAction action in state.Actions)
            {
                action.OnEnter();
                if (ActiveState != state)
                {
                    return;
                }
            }
            entering = null;
            CheckFinished();
        }
    }
}
