namespace HotspotObserver.Linux;

/// <summary>A radio reader: one observation pass, optionally with an active scan first.</summary>
internal interface IRadioObserver
{
    Task<RadioSnapshot> ObserveAsync(bool activeScan, CancellationToken token);
}

/// <summary>Saved Wi-Fi profiles and activating one of them on an adapter and access point.</summary>
internal interface IWiFiConnections
{
    Task<IReadOnlyList<SavedWiFiNetwork>> ReadSavedAsync(CancellationToken token);
    Task ConnectAsync(SavedWiFiNetwork profile, string adapterPath, string accessPointPath, CancellationToken token);
}

/// <summary>A saved NetworkManager Wi-Fi profile: object path, connection id, uuid and autoconnect.</summary>
internal sealed record SavedWiFiNetwork(string Path, string Name, string Uuid, bool AutoConnect);

/// <summary>
/// One NetworkManager Wi-Fi device. Paths are D-Bus object paths, "/" when there is none; Name is
/// the active connection's id; AvailableProfiles are the profile paths the device can activate.
/// </summary>
internal sealed record LinuxWiFiAdapter(string Path, string Interface, bool Available, bool Connected,
    string AccessPoint, string ActiveConnection, string Profile, IReadOnlySet<string> AvailableProfiles,
    string Name, uint Ip4Connectivity, uint Ip6Connectivity);

/// <summary>
/// A saved Wi-Fi profile: Id is the uuid, Name the connection id, Security the key-mgmt value
/// ("none" without a security section).
/// </summary>
internal sealed record LinuxWiFiProfile(string Path, string Id, string Name, string Ssid, string Security,
    string SsidHex, bool RequiresUserAuthorization);

/// <summary>Interface byte counters read from sysfs.</summary>
internal sealed record WiFiTrafficCounters(long ReceivedBytes, long SentBytes);

/// <summary>
/// The current connection of one adapter: Key is the profile path, Internet means full
/// connectivity, Bssid the access point's address when the scan has it.
/// </summary>
internal sealed record ConnectedNetworkSample(string Key, string Name, bool Connected, bool Internet,
    string TechnicalDetails, string Bssid, WiFiTrafficCounters? Traffic);

/// <summary>Thrown when a connection would need secrets or permissions only the user can give.</summary>
internal sealed class WiFiUserAuthorizationRequiredException()
    : Exception("This network requires user authorization.");
