// Stand-in for SimpleJson's JSON: parses JSON text into JSONNode/JSONArray with System.Text.Json, and writes them back.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJson
{
    public static class JSON
    {
        public static JSONNode Parse(string json)
        {
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                return JSONNode.Wrap(Read(document.RootElement));
            }
        }

        private static object Read(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    JSONNode node = new JSONNode();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        ((Dictionary<string, object>)node)[property.Name] = Read(property.Value);
                    }
                    return node;
                case JsonValueKind.Array:
                    JSONArray array = new JSONArray();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        array.Add(Read(item));
                    }
                    return array;
                case JsonValueKind.String:
                    return new JSONNode(element.GetString());
                case JsonValueKind.Number:
                    long whole;
                    return element.TryGetInt64(out whole) ? new JSONNode(whole) : new JSONNode(element.GetDouble());
                case JsonValueKind.True:
                    return new JSONNode(true);
                case JsonValueKind.False:
                    return new JSONNode(false);
                default:
                    return null;
            }
        }

        // JSON text of a node, an array, a dictionary, a list or a plain value.
        internal static string Write(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                JsonWriterOptions options = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, options))
                {
                    Write(writer, value);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static void Write(Utf8JsonWriter writer, object value)
        {
            JSONNode node = value as JSONNode;
            if (node != null && node.Value != null)
            {
                Write(writer, node.Value);
            }
            else if (value == null)
            {
                writer.WriteNullValue();
            }
            else if (value is string)
            {
                writer.WriteStringValue((string)value);
            }
            else if (value is bool)
            {
                writer.WriteBooleanValue((bool)value);
            }
            else if (value is IDictionary)
            {
                writer.WriteStartObject();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    writer.WritePropertyName(entry.Key.ToString());
                    Write(writer, entry.Value);
                }
                writer.WriteEndObject();
            }
            else if (value is IEnumerable)
            {
                writer.WriteStartArray();
                foreach (object item in (IEnumerable)value)
                {
                    Write(writer, item);
                }
                writer.WriteEndArray();
            }
            else
            {
                JsonSerializer.Serialize(writer, value, value.GetType());
            }
        }
    }
}
