/*
 * Runs a one-off adapter check on Linux. It reads Wi-Fi and Bluetooth through the system bus and
 * prints a JSON summary. The exit code is 0 when both reads succeed and 2 otherwise.
 */
using System.Text.Json;
using HotspotObserver.Linux;

namespace HotspotObserver.Ubuntu;

internal static class LinuxProbe
{
    internal static async Task RunAsync()
    {
        if (!OperatingSystem.IsLinux()) throw new PlatformNotSupportedException("Run --probe on Ubuntu to check the local adapters.");
        // All awaits share this two-minute limit; if it runs out the token cancels and the probe
        // ends with an exception instead of a summary.
        using var timeout = new CancellationTokenSource(TimeSpan.FromMinutes(2));
        await using var bus = new SystemBus();
        await using var wifi = new NetworkManagerWiFiObserver(bus);
        await using var bluetooth = new BlueZObserver(bus);
        // This first Bluetooth result is discarded; the second call after the ten-second delay
        // supplies the reported devices.
        await bluetooth.ObserveAsync(true, timeout.Token);
        var networks = await wifi.ObserveAsync(true, timeout.Token);
        await Task.Delay(TimeSpan.FromSeconds(10), timeout.Token);
        var devices = await bluetooth.ObserveAsync(false, timeout.Token);
        Console.WriteLine(JsonSerializer.Serialize(new
        {
            Platform = System.Runtime.InteropServices.RuntimeInformation.OSDescription,
            Wifi = new { networks.Succeeded, networks.Status, count = networks.Observations.Count, rssi = networks.Observations.Count(o => o.SignalDbm is not null) },
            Bluetooth = new { devices.Succeeded, devices.Status, count = devices.Observations.Count }
        }, new JsonSerializerOptions { WriteIndented = true }));
        Environment.ExitCode = networks.Succeeded && devices.Succeeded ? 0 : 2;
    }
}
