// Stand-in for PlayMaker's FsmStateAction: one step of a state, entered, updated each frame until finished, and exited.
using System.Collections;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class FsmStateAction
    {
        public Fsm Fsm { get; internal set; }

        public FsmState State { get; internal set; }

        public bool Finished { get; internal set; }

        public GameObject Owner
        {
            get { return Fsm != null && Fsm.Owner != null ? Fsm.Owner.gameObject : null; }
        }

        public virtual void OnEnter()
        {
        }

        public virtual void OnUpdate()
        {
        }

        public virtual void OnExit()
        {
        }

        // Stops this action's updates; when every action of the active state is finished, the state sends FINISHED.
        public void Finish()
        {
            Finished = true;
            if (Fsm != null)
            {
                Fsm.CheckFinished();
            }
        }

        // Runs the routine on the machine's owner component.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Fsm.Owner.StartCoroutine(routine);
        }
    }
}
