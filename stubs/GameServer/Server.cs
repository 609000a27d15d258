// Stand-in for the game's server (not rebuilt): answers each route with the reply a test or the example set
// (default: code 200 and an empty object), keeps every request and packet it received, and sends a heartbeat or a
// push to the connected clients when a test or the example says.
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

        private static readonly List<System.Action> clients = new List<System.Action>();

        private static readonly List<System.Action<string, string>> pushClients = new List<System.Action<string, string>>();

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

        /// <summary>A client connects; it is handed each heartbeat and each push (route, body) the server sends.</summary>
        public static void Connect(System.Action onHeartbeat, System.Action<string, string> onPush)
        {
            clients.Add(onHeartbeat);
            pushClients.Add(onPush);
        }

        /// <summary>Test hook: the server sends a heartbeat to every connected client.</summary>
        public static void SendHeartbeat()
        {
            foreach (System.Action client in clients.ToArray())
                client();
        }

        /// <summary>The server sends a push on the route to every connected client.</summary>
        public static void Push(string route, string body)
        {
            foreach (System.Action<string, string> client in pushClients.ToArray())
                client(route, body);
        }

        public static void Reset()
        {
            clients.Clear();
            pushClients.Clear();
            replies.Clear();
            Requests.Clear();
            Packets.Clear();
        }
    }
}
