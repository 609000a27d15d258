// Stand-in for the Pomelo network client (Pomelo.DotNetClient): requests go to the game-server stand-in and are
// answered on a later frame of the engine loop, as are the server's heartbeats and pushes once connected; a push goes
// to the handler registered for its route.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pomelo.DotNetClient
{
    public class PomeloClient
    {
        private readonly Dictionary<string, Action<string>> handlers = new Dictionary<string, Action<string>>();

        public Protocol protocol { get; private set; }

        public bool IsConnected
        {
            get { return protocol != null; }
        }

        public void connect(Action onConnected)
        {
            EngineLoop.Schedule(0f, () =>
            {
                protocol = new Protocol();
                GameServer.Server.Connect(() => EngineLoop.Schedule(0f, protocol.receiveHeartbeat),
                    (route, body) => EngineLoop.Schedule(0f, () => receivePush(route, body)));
                onConnected?.Invoke();
            });
        }

        public void request(string route, string msg, Action<int, string> action)
        {
            KeyValuePair<int, string> reply = GameServer.Server.Answer(route, msg);
            EngineLoop.Schedule(0f, () => action(reply.Key, reply.Value));
        }

        /// <summary>The handler is handed the body of each push the server sends on the route.</summary>
        public void on(string route, Action<string> handler)
        {
            handlers[route] = handler;
        }

        private void receivePush(string route, string body)
        {
            if (handlers.TryGetValue(route, out Action<string> handler))
                handler(body);
        }
    }
}
