// Stand-in for PlayMaker's ActionCategory enum and attribute: the category an action is listed under.
using System;

namespace HutongGames.PlayMaker
{
    public enum ActionCategory
    {
        GUI,
        StateMachine
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(ActionCategory category)
        {
            Category = category;
        }

        public ActionCategory Category { get; }
    }
}
