// Stand-in for DOTween's static DOTween class: starts the tween engine and creates sequences.
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static DOTweenComponent engine;

        // The component whose Update advances every playing tween; made again if the engine was destroyed.
        internal static DOTweenComponent Engine
        {
            get
            {
                if (engine == null)
                {
                    engine = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
                }
                return engine;
            }
        }

        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            return Engine;
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }
}
