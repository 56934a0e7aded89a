/*
 * Helpers that turn names, addresses and signal values into radio observations, wrap them in
 * snapshots applied to a workspace at a given time, and set up a workspace in a throwaway folder.
 */
using System.Text;
using HotspotObserver.Linux;

namespace HotspotObserver.Tests.Logic;

/// <summary>Builds scans the way the observers report them and a workspace in a temporary folder.</summary>
internal static class Scans
{
    /// <summary>A Monday, 10:00 UTC.</summary>
    internal static readonly DateTimeOffset T0 = new(2024, 1, 1, 10, 0, 0, TimeSpan.Zero);

    /// <summary>
    /// The observation time defaults to T0 and is separate from the time passed to Scan; the last
    /// field is the hex of the name's UTF-8 bytes.
    /// </summary>
    internal static RadioObservation WiFi(string ssid, string address, double? dbm, DateTimeOffset? at = null, string details = "")
        => new(WirelessDeviceKind.WiFiNetwork, WirelessDeviceIdentity.FormatWiFiName(ssid, address), address, "/adapter/1", dbm,
            at ?? T0, details, "/ap/" + address, ssid, Convert.ToHexString(Encoding.UTF8.GetBytes(ssid)));

    /// <summary>
    /// Bluetooth observations always carry T0 and leave the Wi-Fi name fields empty.
    /// </summary>
    internal static RadioObservation Bluetooth(string name, string address, double? dbm)
        => new(WirelessDeviceKind.Bluetooth, name, address, "hci0", dbm, T0, "", "/bt/" + address, "", "");

    /// <summary>
    /// The snapshot takes the first item's kind, or Wi-Fi when there are no items; its other fields
    /// are always the same.
    /// </summary>
    internal static bool Scan(this ObservationWorkspace workspace, DateTimeOffset now, params RadioObservation[] items)
        => workspace.Apply(new RadioSnapshot(items.FirstOrDefault()?.Kind ?? WirelessDeviceKind.WiFiNetwork, items, true, "ok", true, false), now);

    /// <summary>A workspace whose folder holds an accepted licence (accepted the way App does it), loaded.</summary>
    internal static async Task<ObservationWorkspace> AcceptedAsync(string directory)
    {
        // The licence is saved before the load so the workspace starts out accepted.
        LicenseAcceptanceStore.Save(directory);
        var workspace = new ObservationWorkspace(Path.Combine(directory, "ubuntu-observations.json"));
        await workspace.LoadAsync();
        return workspace;
    }
}

internal sealed class TempFolder : IDisposable
{
    /// <summary>
    /// Each instance makes its own uniquely named folder, and Dispose deletes it with everything in
    /// it.
    /// </summary>
    internal string Path { get; } = Directory.CreateTempSubdirectory("hotspot-logic-").FullName;
    public void Dispose() => Directory.Delete(Path, true);
}
