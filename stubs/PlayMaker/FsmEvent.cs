// Stand-in for PlayMaker's FsmEvent: a named event; one shared instance per name.
using System.Collections.Generic;

namespace HutongGames.PlayMaker
{
    public class FsmEvent
    {
        private static readonly Dictionary<string, FsmEvent> events = new Dictionary<string, FsmEvent>();

        public FsmEvent(string name)
        {
            Name = name;
            events[name] = this;
        }

        public string Name { get; }

        // Sent by a state whose actions have all finished.
        public static FsmEvent Finished
        {
            get { return GetFsmEvent("FINISHED"); }
        }

        public static FsmEvent FindEvent(string name)
        {
            FsmEvent found;
            return events.TryGetValue(name, out found) ? found : null;
        }

        public static FsmEvent GetFsmEvent(string name)
        {
            return FindEvent(name) ?? new FsmEvent(name);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
