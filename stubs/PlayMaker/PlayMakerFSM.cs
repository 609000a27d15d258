// Stand-in for PlayMaker's PlayMakerFSM component: holds an Fsm, starts it, drives it every frame and forwards events.
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    private Fsm fsm;

    public Fsm Fsm
    {
        get
        {
            if (fsm == null)
            {
                Adopt(new Fsm());
            }
            return fsm;
        }
    }

    public void SendEvent(string eventName)
    {
        Fsm.Event(eventName);
    }

    internal void Adopt(Fsm machine)
    {
        fsm = machine;
        fsm.Owner = this;
    }

    private void OnEnable()
    {
        if (Fsm.Started && Fsm.RestartOnEnable)
        {
            Fsm.Start();
        }
    }

    private void Start()
    {
        if (!Fsm.Started)
        {
            Fsm.Start();
        }
    }

    private void Update()
    {
        Fsm.Update();
    }
}
