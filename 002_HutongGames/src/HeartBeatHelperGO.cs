/*
 * Unity component that answers a heartbeat by sending one back over the shared static protocol.
 */
using UnityEngine;
using Pomelo.DotNetClient;

public class HeartBeatHelperGO : MonoBehaviour
{
    public static Protocol protocol;

    #region 外部消息处理
    private void ReceiveHeartbeat()
    {
        // Heartbeats are silently skipped while no protocol has been assigned.
        if (protocol != null)
        {
            protocol.send(PackageType.PKG_HEARTBEAT, true);
        }
    }

    #endregion
}
