// Stand-in for SimpleJson's JSONArray: a JSON array as a list of nodes (objects, leaves, arrays or null).
using System.Collections.Generic;

namespace SimpleJson
{
    public class JSONArray : List<object>
    {
        public new JSONNode this[int index]
        {
            get
            {
                return JSONNode.Wrap(base[index]);
            }
            set
            {
                base[index] = value;
            }
        }

        public override string ToString()
        {
            return JSON.Write(this);
        }
    }
}
