// Stand-in for SimpleJson's JSONNode: a JSON object as a string-keyed dictionary; a JSON string, number or bool is a leaf node holding its value.
using System.Collections.Generic;

namespace SimpleJson
{
    public class JSONNode : Dictionary<string, object>
    {
        public JSONNode()
        {
        }

        public JSONNode(object value)
        {
            Value = value;
        }

        // The plain value of a leaf (string, long, double or bool); null for an object node.
        public object Value { get; private set; }

        public new JSONNode this[string key]
        {
            get
            {
                object value;
                return TryGetValue(key, out value) ? Wrap(value) : null;
            }
            set
            {
                base[key] = value;
            }
        }

        public object GetValue(string key)
        {
            object value;
            return TryGetValue(key, out value) ? value : null;
        }

        public IEnumerable<KeyValuePair<string, JSONNode>> NodesWithKeys
        {
            get
            {
                foreach (KeyValuePair<string, object> pair in this)
                {
                    yield return new KeyValuePair<string, JSONNode>(pair.Key, Wrap(pair.Value));
                }
            }
        }

        public bool AsBool
        {
            get
            {
                if (Value is bool)
                {
                    return (bool)Value;
                }
                if (Value is string)
                {
                    bool parsed;
                    return bool.TryParse((string)Value, out parsed) ? parsed : (string)Value == "1";
                }
                if (Value is long || Value is double)
                {
                    return System.Convert.ToDouble(Value) != 0;
                }
                return false;
            }
        }

        public override string ToString()
        {
            return JSON.Write(this);
        }

        // A stored value as a node: nodes as they are, anything else (a plain value or an array) as a leaf.
        internal static JSONNode Wrap(object value)
        {
            if (value == null)
            {
                return null;
            }
            return value as JSONNode ?? new JSONNode(value);
        }
    }
}
