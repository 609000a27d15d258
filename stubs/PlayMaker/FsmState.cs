// Stand-in for PlayMaker's FsmState: a named state with its actions and its transitions (event name -> target state).
using System.Collections.Generic;

namespace HutongGames.PlayMaker
{
    public class FsmState
    {
        private FsmStateAction[] actions = new FsmStateAction[0];

        public FsmState(Fsm fsm, string name)
        {
            Fsm = fsm;
            Name = name;
        }

        public Fsm Fsm { get; }

        public string Name { get; }

        /// <summary>
        /// Transitions here map an event name to a target state name, while PlayMaker's FsmState
        /// keeps an array of FsmTransition.
        /// </summary>
        public Dictionary<string, string> Transitions { get; } = new Dictionary<string, string>();

        public FsmStateAction[] Actions
        {
            get { return actions; }
            set
            {
                actions = value ?? new FsmStateAction[0];
                foreach (FsmStateAction action in actions)
                {
                    action.Fsm = Fsm;
                    action.State = this;
                }
            }
        }

        public FsmState AddTransition(string eventName, string toState)
        {
            Transitions[eventName] = toState;
            return this;
        }
    }
}
