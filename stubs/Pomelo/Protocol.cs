// Stand-in for Pomelo's Protocol: sends packets (heartbeats) to the game-server stand-in and hands the server's
// heartbeats to the game as the "ReceiveHeartbeat" message of the scene's active objects.
using UnityEngine;

namespace Pomelo.DotNetClient
{
    public enum PackageType
    {
        PKG_HANDSHAKE = 1,
        PKG_HANDSHAKE_ACK = 2,
        PKG_HEARTBEAT = 3,
        PKG_DATA = 4,
        PKG_KICK = 5
    }

    public class Protocol
    {
        public void send(PackageType type, bool flag)
        {
            GameServer.Server.Packets.Add(type.ToString());
        }

        internal void receiveHeartbeat()
        {
            foreach (GameObject go in GameObject.All.ToArray())
            {
                if (go.activeInHierarchy)
                    go.SendMessage("ReceiveHeartbeat");
            }
        }
    }
}
