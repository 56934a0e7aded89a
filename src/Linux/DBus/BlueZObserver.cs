using System.Globalization;
using Tmds.DBus;

namespace HotspotObserver.Linux;

/// <summary>
/// Reads nearby Bluetooth devices from BlueZ on the system bus. An active pass starts discovery on
/// every powered adapter (and leaves it running until disposal); every pass reports the devices
/// BlueZ currently sees, that is those with a fresh RSSI or a live connection.
/// </summary>
internal sealed class BlueZObserver(SystemBus bus) : IRadioObserver, IAsyncDisposable
{
    private const string Service = "org.bluez";
    private const string Adapter = "org.bluez.Adapter1";
    private const string Device = "org.bluez.Device1";
    private readonly HashSet<string> _discovering = new(StringComparer.Ordinal);
    private HashSet<string>? _adapterPaths;

    public async Task<RadioSnapshot> ObserveAsync(bool activeScan, CancellationToken token)
    {
        var observations = new List<RadioObservation>();
        var errors = new List<string>();
        int adapterCount = 0, availableAdapterCount = 0;
        var adapterPaths = new HashSet<string>(StringComparer.Ordinal);
        bool unexpectedFailure = false;
        try
        {
            var connection = await bus.GetAsync(token).ConfigureAwait(false);
            var objects = await connection.CreateProxy<IObjectManager>(Service, "/").GetManagedObjectsAsync().WaitAsync(token).ConfigureAwait(false);
            var now = DateTimeOffset.UtcNow;
            foreach (var (path, interfaces) in objects.OrderBy(pair => pair.Key.ToString(), StringComparer.Ordinal))
            {
                if (!interfaces.TryGetValue(Adapter, out var adapter)) continue;
                adapterCount++;
                adapterPaths.Add(path.ToString());
                var name = NetworkManagerWiFiObserver.Value<string>(adapter, "Name") ?? path.ToString();
                // An adapter that is switched off counts as an adapter but is not scanned.
                if (!NetworkManagerWiFiObserver.Value<bool>(adapter, "Powered")) { errors.Add(name + ": Bluetooth is unavailable or turned off."); continue; }
                availableAdapterCount++;
                try
                {
                    // Discovery already running (by this or another client) is left as it is.
                    if (activeScan && !NetworkManagerWiFiObserver.Value<bool>(adapter, "Discovering"))
                    {
                        await connection.CreateProxy<IBluetoothAdapter>(Service, path).StartDiscoveryAsync().WaitAsync(token).ConfigureAwait(false);
                        lock (_discovering) _discovering.Add(path.ToString());
                    }
                }
                catch (OperationCanceledException) when (token.IsCancellationRequested) { throw; }
                catch (Exception error) { unexpectedFailure = true; errors.Add(name + ": " + error.Message); }
                foreach (var (devicePath, deviceInterfaces) in objects)
                {
                    if (!deviceInterfaces.TryGetValue(Device, out var device) || !device.TryGetValue("Adapter", out var owner)
                        || owner is not ObjectPath ownerPath || ownerPath.ToString() != path.ToString()) continue;
                    var observation = Parse(device, path.ToString(), devicePath.ToString(), now);
                    if (observation is not null) observations.Add(observation);
                }
            }
            if (adapterCount == 0) errors.Add("No Bluetooth adapter detected.");
            // As for Wi-Fi, a change is only reported after adapters were seen once.
            if (_adapterPaths is { Count: > 0 } && !_adapterPaths.SetEquals(adapterPaths))
                errors.Add("Bluetooth adapters changed. Current presence remains uncertain.");
            _adapterPaths = adapterPaths;
            return new RadioSnapshot(WirelessDeviceKind.Bluetooth, observations
                .GroupBy(o => (o.Adapter, o.Address)).Select(g => g.First()).ToArray(), errors.Count == 0,
                errors.Count == 0 ? "Bluetooth observations updated." : string.Join("\n", errors),
                !unexpectedFailure && errors.All(error => error.Contains("unavailable or turned off.", StringComparison.Ordinal) || error == "No Bluetooth adapter detected." || error.StartsWith("Bluetooth adapters changed.", StringComparison.Ordinal)),
                !unexpectedFailure && availableAdapterCount == 0);
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested) { throw; }
        catch (Exception error) { return new RadioSnapshot(WirelessDeviceKind.Bluetooth, observations, false, "Bluetooth: " + error.Message, false, false); }
    }

    /// <summary>
    /// A device is present when BlueZ holds a current RSSI for it (set while discovery sees it) or
    /// it is connected; cached devices without either are left out.
    /// </summary>
    internal static RadioObservation? Parse(IDictionary<string, object> fields, string adapter, string path, DateTimeOffset now)
    {
        var address = NetworkManagerWiFiObserver.Value<string>(fields, "Address") ?? "";
        if (address.Length == 0) return null;
        bool connected = NetworkManagerWiFiObserver.Value<bool>(fields, "Connected");
        double? signal = fields.TryGetValue("RSSI", out var rssi) && rssi is short value ? value : null;
        if (signal is null && !connected) return null;
        var name = NetworkManagerWiFiObserver.Value<string>(fields, "Alias") ?? NetworkManagerWiFiObserver.Value<string>(fields, "Name") ?? address;
        var deviceClass = fields.TryGetValue("Class", out var c) && c is uint classValue ? "0x" + classValue.ToString("X6", CultureInfo.InvariantCulture) : "unknown";
        return new RadioObservation(WirelessDeviceKind.Bluetooth, name, WirelessDeviceIdentity.FormatMacIdentifier(address),
            adapter, signal, now,
            $"Name: {name}, Address {address}, Address type: {NetworkManagerWiFiObserver.Value<string>(fields, "AddressType") ?? "unknown"}, " +
            $"RSSI: {SignalStrengthDisplay.Format(signal)}, Class: {deviceClass}, Type: {NetworkManagerWiFiObserver.Value<string>(fields, "Icon") ?? "unknown"}, " +
            $"Paired: {(NetworkManagerWiFiObserver.Value<bool>(fields, "Paired") ? "yes" : "no")}, Connected: {(connected ? "yes" : "no")}, Scan adapter: {adapter}",
            path, "", "");
    }

    public async ValueTask DisposeAsync()
    {
        // Discovery started here is stopped again; BlueZ would also stop it when the connection
        // closes, so a failure is ignored.
        string[] started;
        lock (_discovering) { started = [.. _discovering]; _discovering.Clear(); }
        foreach (var path in started)
        {
            try
            {
                var connection = await bus.GetAsync(CancellationToken.None).ConfigureAwait(false);
                await connection.CreateProxy<IBluetoothAdapter>(Service, path).StopDiscoveryAsync().WaitAsync(TimeSpan.FromSeconds(5)).ConfigureAwait(false);
            }
            catch (Exception error) when (error is DBusException or TimeoutException or ConnectException or DisconnectedException or ObjectDisposedException) { }
        }
    }
}
