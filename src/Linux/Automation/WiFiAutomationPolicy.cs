namespace HotspotObserver.Linux;

/// <summary>The options the automatic Wi-Fi pass runs under, read from the settings.</summary>
internal sealed record WiFiAutomationOptions(bool KeepConnected, bool SwitchAutomatically, bool OnlyWhenIdle,
    bool AllowOpenNetworks, bool OnlyKnownInternet);

/// <summary>Rules of the automatic Wi-Fi pass: when it runs and which networks it may join.</summary>
internal static class WiFiAutomationPolicy
{
    /// <summary>Time between two automatic passes; a failed pass also waits this long.</summary>
    internal static readonly TimeSpan RetryInterval = TimeSpan.FromMinutes(2);

    /// <summary>How long the interface counters are watched to decide that the link is idle.</summary>
    internal static readonly TimeSpan IdleObservationInterval = TimeSpan.FromSeconds(10);

    /// <summary>Traffic in both directions below this many bytes over the interval counts as idle.</summary>
    internal const long IdleBytes = 32 * 1024;

    /// <summary>
    /// Disconnected, the pass runs when Wi-Fi is to be kept connected; connected, when switching
    /// automatically is on.
    /// </summary>
    internal static bool ShouldChoose(bool connected, WiFiAutomationOptions options)
        => connected ? options.SwitchAutomatically : options.KeepConnected;

    /// <summary>Unreadable counters, or counters that went backwards, do not count as idle.</summary>
    internal static bool IsIdle(WiFiTrafficCounters? before, WiFiTrafficCounters? after)
        => before is not null && after is not null
        && after.ReceivedBytes >= before.ReceivedBytes && after.SentBytes >= before.SentBytes
        && after.ReceivedBytes - before.ReceivedBytes + after.SentBytes - before.SentBytes < IdleBytes;

    /// <summary>
    /// A network has known internet when an observed session on it (same name, or same access point)
    /// had internet access.
    /// </summary>
    internal static bool HasKnownInternet(ConnectedNetworkData sessions, string ssid, string address)
        => sessions.Networks.Any(network => network.Sessions.Any(session => session.InternetSeconds > 0
            && ((ssid.Length > 0 && WirelessDeviceIdentity.StripNetworkDisplayNamePrefix(network.Name) == ssid) || (address.Length > 0 && string.Equals(session.Bssid, address, StringComparison.OrdinalIgnoreCase)))));

    /// <summary>
    /// Open networks need allowOpen; a secured network needs a saved profile, since only open
    /// networks can be joined without one.
    /// </summary>
    internal static bool CanConnect(bool open, bool hasProfile, bool allowOpen)
        => open ? allowOpen : hasProfile;
}
