// Stand-in for the Pomelo network client (Pomelo.DotNetClient): requests go to the game-server stand-in and are
// answered on a later frame of the engine loop, as are the server's heartbeats once connected.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pomelo.DotNetClient
{
    public class PomeloClient
    {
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
                GameServer.Server.Connect(() => EngineLoop.Schedule(0f, protocol.receiveHeartbeat));
                onConnected?.Invoke();
            });
        }

        public void request(string route, string msg, Action<int, string> action)
        {
            KeyValuePair<int, string> reply = GameServer.Server.Answer(route, msg);
            EngineLoop.Schedule(0f, () => action(reply.Key, reply.Value));
        }
    }
}
