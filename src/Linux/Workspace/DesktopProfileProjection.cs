using HotspotObserver.Linux;

namespace HotspotObserver;

/// <summary>The Profiles tab rows from stored data: one row per network name, or per device.</summary>
internal static class DesktopProfileProjection
{
    /// <summary>
    /// The identity is the kind name, a colon, then the key.
    /// </summary>
    internal static string Identity(WirelessDeviceKind kind, string key) => kind + ":" + key;

    internal static ProfileRecord[] Build(WirelessDeviceKind kind, DesktopSavedData saved)
    {
        // Other kinds get one row per stored device of that kind, keyed by its address.
        if (kind != WirelessDeviceKind.WiFiNetwork)
            return [.. saved.Devices.Values.Where(device => device.Kind == kind).Select(device => new ProfileRecord
            {
                Kind = device.Kind, Key = device.Address, Name = device.Name, Address = device.Address, Services = device.Services,
                LastSeen = device.LastSeen, Annotation = device.Annotation, Important = device.Important, Ignored = device.Ignored,
                OnlineCategory = device.OnlineCategory,
            })];
        // A network row shows the access point of that name seen last.
        var latest = saved.Devices.Values.Where(device => device.Kind == WirelessDeviceKind.WiFiNetwork)
            .GroupBy(device => WirelessDeviceIdentity.StripNetworkDisplayNamePrefix(device.Name), StringComparer.Ordinal)
            .ToDictionary(group => group.Key, group => group.MaxBy(device => device.LastSeen)!, StringComparer.Ordinal);
        // There is one row per stored network, keyed by name. An empty stored name is formatted
        // from the key, and Address stays empty when no access point of that name is stored.
        return [.. saved.Networks.Select(pair => new ProfileRecord
        {
            Kind = WirelessDeviceKind.WiFiNetwork, Key = pair.Key,
            Name = pair.Value.Name.Length > 0 ? pair.Value.Name : WirelessDeviceIdentity.FormatWiFiName(pair.Key),
            Address = latest.GetValueOrDefault(pair.Key)?.Address ?? "", Services = pair.Value.Services, LastSeen = pair.Value.LastSeen,
            Annotation = pair.Value.Annotation, Important = pair.Value.Important, Ignored = pair.Value.Ignored,
            OnlineCategory = pair.Value.OnlineCategory,
        })];
    }
}
