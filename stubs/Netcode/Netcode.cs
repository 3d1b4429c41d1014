// Stand-in for Unity Netcode: the network manager's session state and the networked behaviour's flags.
using UnityEngine;

namespace Unity.Netcode
{
    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager Singleton { get; private set; }

        public bool IsListening { get; private set; }
        public bool IsServer { get; private set; }

        private void Awake() { Singleton = this; }

        private void OnDestroy() { if (ReferenceEquals(Singleton, this)) Singleton = null; }

        // A session is one at a time: starting while one runs fails, as in Netcode.
        public bool StartHost() { return Begin(true); }

        public bool StartClient() { return Begin(false); }

        public void Shutdown() { IsListening = IsServer = false; }

        private bool Begin(bool server)
        {
            if (IsListening) return false;
            IsListening = true;
            IsServer = server;
            return true;
        }
    }

    // Ownership and spawning come from the network session; the host sets them to play either side.
    public abstract class NetworkBehaviour : MonoBehaviour
    {
        public bool IsOwner { get; set; }
        public bool IsSpawned { get; set; }
    }
}
