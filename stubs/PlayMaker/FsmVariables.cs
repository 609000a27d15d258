// Stand-in for PlayMaker's FsmGameObject, FsmBool and FsmString variables: each holds the Value an action reads.
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public class FsmGameObject
    {
        public GameObject Value { get; set; }
    }

    public class FsmBool
    {
        public bool Value { get; set; }
    }

    public class FsmString
    {
        public string Value { get; set; }
    }
}
