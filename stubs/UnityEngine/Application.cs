// A stand-in for Unity, not Unity: scene requests, store links and the network state.
using System.Net.NetworkInformation;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>The address last opened; there is no browser here.</summary>
        public static string OpenedURL { get; internal set; }

        /// <summary>The device's state; the host can set it.</summary>
        public static NetworkReachability internetReachability { get; set; } = DeviceReachability();

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static void OpenURL(string url) => OpenedURL = url;

        internal static NetworkReachability DeviceReachability() =>
            NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Scenes are engine data and are not built here: a load records the name asked for.</summary>
    public static class SceneManager
    {
        public static string RequestedScene { get; internal set; }
        public static void LoadScene(string sceneName) => RequestedScene = sceneName;
    }
}
