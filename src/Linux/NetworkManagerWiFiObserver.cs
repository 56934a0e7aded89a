/*
 * Reads nearby Wi-Fi access points from NetworkManager over the D-Bus system bus, and lists and
 * activates saved wireless connection profiles. ObserveAsync holds a shared gate while
 * ObserveCoreAsync enumerates devices and keeps the Wi-Fi adapters. For each adapter it can
 * request a scan and wait for LastScan to advance, then parses every access point and attaches
 * measured signal from LinuxWiFiSignalReader by hardware address. Per-adapter problems are
 * collected as text, and the message kinds decide the snapshot's status flags. _adapterPaths
 * carries the adapter set from one observation to the next so that a change is reported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Tmds.DBus;

namespace HotspotObserver.Linux;

internal sealed class NetworkManagerWiFiObserver : IRadioObserver, IAsyncDisposable, IWiFiConnections
{
    private SystemBus _bus;
    private const string Service = "org.freedesktop.NetworkManager";
    private const string Root = "/org/freedesktop/NetworkManager";
    private const string Device = "org.freedesktop.NetworkManager.Device";
    private const string Wireless = "org.freedesktop.NetworkManager.Device.Wireless";
    private const string AccessPoint = "org.freedesktop.NetworkManager.AccessPoint";
    /// <summary>
    /// Null until an observation finishes enumerating devices, then replaced each time. It is
    /// compared by set equality, so order does not matter, and a first run or an earlier empty set
    /// never reports a change.
    /// </summary>
    private HashSet<string> _adapterPaths;

    public NetworkManagerWiFiObserver(SystemBus bus) => _bus = bus;

    public async Task<RadioSnapshot> ObserveAsync(bool activeScan, CancellationToken token)
    {
        // The gate is shared with other Linux Wi-Fi operations so scans do not overlap. If the
        // token cancels during the wait, the gate is never taken, so the finally block is not
        // reached.
        await LinuxWiFiOperations.Gate.WaitAsync(token).ConfigureAwait(false);
        try { return await ObserveCoreAsync(activeScan, token).ConfigureAwait(false); }
        finally { LinuxWiFiOperations.Gate.Release(); }
    }

    private async Task<RadioSnapshot> ObserveCoreAsync(bool activeScan, CancellationToken token)
    {
        var observations = new List<RadioObservation>();
        var errors = new List<string>();
        // adapterCount counts every Wi-Fi device, while availableAdapterCount counts only those
        // past the state check.
        int adapterCount = 0, availableAdapterCount = 0;
        var adapterPaths = new HashSet<string>(StringComparer.Ordinal);
        bool unexpectedFailure = false;
        try
        {
            var connection = await _bus.GetAsync(token).ConfigureAwait(false);
            foreach (var path in await connection.CreateProxy<INetworkManager>(Service, Root).GetDevicesAsync().WaitAsync(token).ConfigureAwait(false))
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var properties = connection.CreateProxy<IBusProperties>(Service, path);
                    var fields = await properties.GetAllAsync(Device).WaitAsync(token).ConfigureAwait(false);
                    if (Value<uint>(fields, "DeviceType") != 2) continue; // Wi-Fi only.
                    adapterCount++;
                    adapterPaths.Add(path.ToString());
                    var name = Value<string>(fields, "Interface") ?? path.ToString();
                    // An adapter below state 30 still counts and its path is still tracked, so
                    // switching it off is not reported as an adapter change.
                    if (Value<uint>(fields, "State") < 30) { errors.Add(name + ": Wi-Fi is unavailable or turned off."); continue; }
                    availableAdapterCount++;
                    var wireless = connection.CreateProxy<IWirelessDevice>(Service, path);
                    var wirelessFields = await properties.GetAllAsync(Wireless).WaitAsync(token).ConfigureAwait(false);
                    long lastScan = Value<long>(wirelessFields, "LastScan"), scanStarted = ObservationStart(lastScan, LinuxBootClock.Milliseconds, activeScan);
                    if (activeScan)
                    {
                        var completed = new TaskCompletionSource<long>(TaskCreationOptions.RunContinuationsAsynchronously);
                        // The subscription is made before RequestScan so a completion signal that
                        // arrives right after the request is not lost. The callback only accepts a
                        // LastScan newer than the one read before the request.
                        using var subscription = await properties.WatchPropertiesChangedAsync(change =>
                        {
                            if (change.Item1 == Wireless && change.Item2.TryGetValue("LastScan", out var value) && value is long scanValue && scanValue > lastScan)
                                completed.TrySetResult(scanValue);
                        }).WaitAsync(token).ConfigureAwait(false);
                        await wireless.RequestScanAsync(new Dictionary<string, object>()).WaitAsync(token).ConfigureAwait(false);
                        var immediate = await properties.GetAsync<long>(Wireless, "LastScan").WaitAsync(token).ConfigureAwait(false);
                        // If LastScan already moved, it is used directly; otherwise the signal is
                        // awaited. After 45 seconds a TimeoutException goes to the per-adapter
                        // catch and sets unexpectedFailure.
                        lastScan = immediate > lastScan ? immediate : await completed.Task.WaitAsync(TimeSpan.FromSeconds(45), token).ConfigureAwait(false);
                    }
                    // A negative LastScan is taken to mean that no scan has completed, and the
                    // adapter yields no observations.
                    if (lastScan < 0) { errors.Add(name + ": no completed Wi-Fi scan is available."); continue; }
                    var points = await wireless.GetAllAccessPointsAsync().WaitAsync(token).ConfigureAwait(false);
                    int adapterObservationStart = observations.Count;
                    IReadOnlyDictionary<string, LinuxSignalReading> signals = new Dictionary<string, LinuxSignalReading>();
                    string signalWarning = "";
                    // A failure to read the interface index or the signal only becomes a warning,
                    // so the snapshot can still count as succeeded. Cancellation is rethrown
                    // instead.
                    try { var index = ReadInterfaceIndex(name); signals = await Task.Run(() => LinuxWiFiSignalReader.Read(index, token), token).ConfigureAwait(false); }
                    catch (OperationCanceledException) when (token.IsCancellationRequested) { throw; }
                    catch (Exception error) { signalWarning = "Measured signal unavailable: " + error.Message; }
                    foreach (var point in points)
                    {
                        // The maximum signal age is the time since scanStarted plus one second,
                        // and at least one second. For example, with scanStarted 155000 and a
                        // clock of 200000 it is 46000 ms.
                        var observation = Parse(await connection.CreateProxy<IBusProperties>(Service, point).GetAllAsync(AccessPoint).WaitAsync(token).ConfigureAwait(false), path.ToString(),
                            point.ToString(), scanStarted, signals, DateTimeOffset.UtcNow, checked((uint)Math.Max(1000, LinuxBootClock.Milliseconds - scanStarted + 1000)));
                        if (observation is not null) observations.Add(observation);
                    }
                    // Reading LastScan again after parsing detects a scan that completed while the
                    // points were being read.
                    long scanAfterRead = await properties.GetAsync<long>(Wireless, "LastScan").WaitAsync(token).ConfigureAwait(false);
                    if (!IsConclusiveSnapshot(lastScan, scanAfterRead, points.Length, observations.Count - adapterObservationStart))
                        errors.Add(name + ": Wi-Fi scan results changed or are not yet current. Current presence remains uncertain.");
                    if (signalWarning.Length > 0) errors.Add(name + ": " + signalWarning);
                }
                catch (OperationCanceledException) when (token.IsCancellationRequested) { throw; }
                catch (Exception error) { unexpectedFailure = true; errors.Add(path.ToString() + ": " + error.Message); }
            }
            if (adapterCount == 0) errors.Add("No Wi-Fi adapter detected.");
            if (_adapterPaths is { Count: > 0 } && !_adapterPaths.SetEquals(adapterPaths))
                errors.Add("Wi-Fi adapters changed. Current presence remains uncertain.");
            _adapterPaths = adapterPaths;
            // The scan succeeded only when the sole problem is missing measured signal. That
            // includes the case of no errors at all.
            bool succeeded = errors.All(error => error.Contains("Measured signal unavailable:", StringComparison.Ordinal));
            // Duplicates with the same adapter and address keep the first observation. The fourth
            // flag needs no unexpected failure and every error to be benign: adapter off, no
            // adapter, adapter change, or missing signal. The fifth flag holds when no adapter was
            // available and nothing failed unexpectedly.
            return new RadioSnapshot(WirelessDeviceKind.WiFiNetwork, observations
                .GroupBy(o => (o.Adapter, o.Address)).Select(g => g.First()).ToArray(), succeeded,
                errors.Count == 0 ? "Wi-Fi observations updated." : string.Join("\n", errors),
                !unexpectedFailure && errors.All(error => error.Contains("unavailable or turned off.", StringComparison.Ordinal) || error == "No Wi-Fi adapter detected." || error.StartsWith("Wi-Fi adapters changed.", StringComparison.Ordinal) || error.Contains("Measured signal unavailable:", StringComparison.Ordinal)),
                !unexpectedFailure && availableAdapterCount == 0);
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested) { throw; }
        catch (Exception error) { return new RadioSnapshot(WirelessDeviceKind.WiFiNetwork, observations, false, "Wi-Fi: " + error.Message, false, false); }
    }

    /// <summary>
    /// Returns null for stale or unidentifiable entries. LastSeen is in seconds and is compared
    /// with the cut-off in milliseconds, with one second of slack. With a cut-off of 155000,
    /// LastSeen 154 is kept (155000 is not below it), but 153 is dropped.
    /// </summary>
    internal static RadioObservation? Parse(IDictionary<string, object> fields, string adapter, string path, long scanStartedMilliseconds, IReadOnlyDictionary<string, LinuxSignalReading> signals, DateTimeOffset now, uint maximumSignalAge = 5000)
    {
        int lastSeen = Value<int>(fields, "LastSeen");
        // ContainsKey is needed because Value returns 0 for a missing key, which would otherwise
        // pass the check.
        if (!fields.ContainsKey("LastSeen") || lastSeen < 0 || lastSeen * 1000L + 1000L < scanStartedMilliseconds) return null;
        var address = Value<string>(fields, "HwAddress") ?? "";
        if (address.Length == 0) return null;
        var ssid = Value<byte[]>(fields, "Ssid") ?? Array.Empty<byte>();
        // Invalid UTF-8 bytes are replaced during decoding. The raw SSID bytes are kept as hex in
        // the last argument.
        string name = Encoding.UTF8.GetString(ssid);
        // Signal stays null unless a reading exists for this address and its age is known and
        // within the limit.
        double? signal = signals.TryGetValue(address, out var reading) && reading.SeenMillisecondsAgo is { } age && age <= maximumSignalAge ? reading.SignalDbm : null;
        uint rsn = Value<uint>(fields, "RsnFlags"), wpa = Value<uint>(fields, "WpaFlags");
        // The first matching test wins, so rsn 0x500 gives Wpa3Sae even though 0x100 is also set.
        // Only without RSN or WPA flags does the Flags bit choose between SharedKey80211 and
        // Open80211.
        string? authentication = (rsn & 0x2000) != 0 ? "Wpa3Enterprise192Bits" : (rsn & 0x400) != 0 ? "Wpa3Sae" : (rsn & 0x800) != 0 ? "Owe" :
            rsn != 0 ? (rsn & 0x100) != 0 ? "RsnaPsk" : "Rsna" : wpa != 0 ? (wpa & 0x100) != 0 ? "WpaPsk" : "Wpa" :
            (Value<uint>(fields, "Flags") & 0x1) != 0 ? "SharedKey80211" : "Open80211";
        // Ccmp is tested before Tkip across both flag sets, so rsn 0x108 gives Ccmp. A protected
        // network without either bit gets null, which is shown as unknown.
        string? encryption = ((rsn | wpa) & 0x88) != 0 ? "Ccmp" : ((rsn | wpa) & 0x44) != 0 ? "Tkip" : authentication == "Open80211" ? "None" : authentication == "SharedKey80211" ? "Wep" : null;
        // 2412 becomes 2412000, which is displayed as "2412 MHz". An oversized value throws
        // OverflowException, which the per-adapter catch records as an unexpected failure.
        int frequency = checked((int)Value<uint>(fields, "Frequency") * 1000);
        var (band, channel) = WiFiTechnicalDetails.Frequency(frequency);
        var frequencyDisplay = frequency > 0 ? (frequency / 1000d).ToString("0.###", CultureInfo.InvariantCulture) + " MHz" : "unknown";
        return new RadioObservation(WirelessDeviceKind.WiFiNetwork, WirelessDeviceIdentity.FormatWiFiName(name, address), WirelessDeviceIdentity.FormatMacIdentifier(address),
            adapter, signal, now,
            $"SSID: {name}, BSSID {address}, RSSI: {SignalStrengthDisplay.Format(signal)}, " +
            $"Band: {band}, Center frequency: {frequencyDisplay}, Center channel: {channel?.ToString() ?? "unknown"}, " +
            $"Authentication: {authentication}, Encryption: {encryption ?? "unknown"}, Scan adapter: {adapter}",
            path, name, Convert.ToHexString(ssid));
    }

    /// <summary>
    /// For an active scan with previous completion 100000 at time 200000, the cut-off is
    /// max(100000, 155000) = 155000. For a passive read it is 170000.
    /// </summary>
    internal static long ObservationStart(long previousScanCompleted, long requestedAt, bool activeScan)
        => activeScan ? Math.Max(previousScanCompleted, requestedAt - 45_000) : requestedAt - 30_000;

    /// <summary>
    /// Five cached points with none kept is inconclusive, while zero cached points is conclusive if
    /// LastScan did not move.
    /// </summary>
    internal static bool IsConclusiveSnapshot(long scanBeforeRead, long scanAfterRead, int cachedPoints, int observedPoints)
        => scanBeforeRead == scanAfterRead && (cachedPoints == 0 || observedPoints > 0);
    /// <summary>
    /// Both a missing key and a value of another type give default, so callers cannot tell absent
    /// from zero or null.
    /// </summary>
    internal static T? Value<T>(IDictionary<string, object> fields, string key)
        => fields.TryGetValue(key, out var value) && value is T typed ? typed : default;

    private static uint ReadInterfaceIndex(string name)
    {
        // Rejects empty names and any character outside ASCII letters, digits, '_', '-' and '.',
        // so a '/' cannot change the sysfs path.
        if (name.Length == 0 || name.Any(c => !char.IsAsciiLetterOrDigit(c) && c is not ('_' or '-' or '.'))) throw new InvalidDataException("Invalid network interface name.");
        var path = "/sys/class/net/" + name + "/ifindex";
        // Non-numeric content throws here, and ObserveCoreAsync reports that as a missing-signal
        // warning.
        return uint.Parse(File.ReadAllText(path).Trim(), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Runs without the gate and has no catch, so D-Bus errors reach the caller.
    /// </summary>
    public async Task<IReadOnlyList<SavedWiFiNetwork>> ReadSavedAsync(CancellationToken token)
    {
        var connection = await _bus.GetAsync(token).ConfigureAwait(false);
        var paths = await connection.CreateProxy<INetworkSettings>(Service, "/org/freedesktop/NetworkManager/Settings")
            .ListConnectionsAsync().WaitAsync(token).ConfigureAwait(false);
        var result = new List<SavedWiFiNetwork>();
        foreach (var path in paths)
        {
            var settings = await connection.CreateProxy<INetworkProfile>(Service, path).GetSettingsAsync().WaitAsync(token).ConfigureAwait(false);
            if (!settings.TryGetValue("connection", out var c) || Value<string>(c, "type") != "802-11-wireless") continue;
            // Autoconnect counts as on when the key is missing or holds boolean true.
            result.Add(new(path.ToString(), Value<string>(c, "id") ?? "", Value<string>(c, "uuid") ?? "", !c.TryGetValue("autoconnect", out var a) || a is bool and true));
        }
        return result.OrderBy(p => p.Name, StringComparer.CurrentCulture).ToArray();
    }

    /// <summary>
    /// Runs without the gate and passes the three paths as D-Bus object paths. Failures propagate
    /// to the caller.
    /// </summary>
    public async Task ConnectAsync(SavedWiFiNetwork profile, string adapterPath, string accessPointPath, CancellationToken token)
        => await (await _bus.GetAsync(token).ConfigureAwait(false))
            .CreateProxy<INetworkManager>(Service, Root)
            .ActivateConnectionAsync(new ObjectPath(profile.Path), new ObjectPath(adapterPath), new ObjectPath(accessPointPath)).WaitAsync(token).ConfigureAwait(false);

    /// <summary>
    /// Nothing is released here; the bus passed to the constructor is not disposed by this class.
    /// </summary>
    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}
