// Stand-in for Photon Unity Networking, a game server: not rebuilt. ConnectUsingSettings plays the
// master server at once; there is no network.
using UnityEngine;

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour { }
}

public enum ClientState
{
    PeerCreated,
    ConnectedToMaster,
}

public static class PhotonNetwork
{
    public static ClientState connectionStateDetailed = ClientState.PeerCreated;

    static PhotonNetwork()
    {
        Engine.reset += () => connectionStateDetailed = ClientState.PeerCreated;
    }

    public static bool ConnectUsingSettings(string gameVersion)
    {
        connectionStateDetailed = ClientState.ConnectedToMaster;
        return true;
    }
}

public class PhotonStream { }

public class PhotonMessageInfo { }
