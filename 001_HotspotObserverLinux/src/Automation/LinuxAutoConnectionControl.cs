namespace HotspotObserver.Linux;

/// <summary>
/// Tells whether this session may take Wi-Fi connections into its own hands: NetworkManager must
/// grant network control without asking.
/// </summary>
internal sealed class LinuxAutoConnectionControl(NetworkManagerConnections connections)
{
    internal async Task<bool> AvailableAsync(CancellationToken token)
        => NetworkManagerConnections.CanManageAutoconnect(await connections.AutomaticConnectionPermissionsAsync(token).ConfigureAwait(false));
}
