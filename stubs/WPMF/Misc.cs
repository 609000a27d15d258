// Stand-in for WPMF's Misc: shared vector constants.
using UnityEngine;

namespace WPMF
{
    public static class Misc
    {
        public static readonly Vector3 Vector3one = Vector3.one;
        public static readonly Vector3 Vector3zero = Vector3.zero;
    }
}
