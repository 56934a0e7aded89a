namespace HotspotObserver;

/// <summary>Identity of an observed device or network in statistics and recommendations.</summary>
internal static class ActivityStatistics
{
    /// <summary>
    /// "Kind:Address", the same key the workspace files observations under; the name stands in
    /// only when there is no address.
    /// </summary>
    internal static string Identity(WirelessDeviceKind kind, string name, string address)
        => kind + ":" + (address.Length > 0 ? address : name);
}
