namespace HotspotObserver.Linux;

/// <summary>
/// Automatic Wi-Fi connection control over NetworkManager, held by the page; nothing calls a
/// member of it yet.
/// </summary>
internal sealed class LinuxAutoConnectionControl(NetworkManagerConnections connections)
{
}
