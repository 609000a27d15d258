// Stand-in for the game's server (not rebuilt): answers each route with the reply a test or the example set
// (default: code 200 and an empty object) and keeps every request and packet it received.
using System.Collections.Generic;

namespace GameServer
{
    public class Request
    {
        public string Route;
        public string Message;
    }

    public static class Server
    {
        private static readonly Dictionary<string, Queue<KeyValuePair<int, string>>> replies = new Dictionary<string, Queue<KeyValuePair<int, string>>>();

        public static readonly List<Request> Requests = new List<Request>();

        public static readonly List<string> Packets = new List<string>();

        /// <summary>Sets the reply to a route; the last one set for a route stays until another is set.</summary>
        public static void SetReply(string route, int code, string body)
        {
            replies[route] = new Queue<KeyValuePair<int, string>>();
            replies[route].Enqueue(new KeyValuePair<int, string>(code, body));
        }

        /// <summary>Queues one more reply to a route, given after the ones before it.</summary>
        public static void AddReply(string route, int code, string body)
        {
            if (!replies.ContainsKey(route))
                replies[route] = new Queue<KeyValuePair<int, string>>();
            replies[route].Enqueue(new KeyValuePair<int, string>(code, body));
        }

        public static KeyValuePair<int, string> Answer(string route, string message)
        {
            Requests.Add(new Request { Route = route, Message = message });
            if (!replies.TryGetValue(route, out Queue<KeyValuePair<int, string>> queue) || queue.Count == 0)
                return new KeyValuePair<int, string>(200, "{}");
            return queue.Count > 1 ? queue.Dequeue() : queue.Peek();
        }

        public static Request LastRequest(string route)
        {
            return Requests.FindLast(r => r.Route == route);
        }

        public static void Reset()
        {
            replies.Clear();
            Requests.Clear();
            Packets.Clear();
        }
    }
}
