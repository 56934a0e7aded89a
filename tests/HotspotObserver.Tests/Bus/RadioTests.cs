using System.Text.Json.Nodes;
using HotspotObserver.Linux;
using HotspotObserver.Ubuntu;
using Xunit;

namespace HotspotObserver.Tests.Bus;

/// <summary>Tests against the NetworkManager/BlueZ stand-in.</summary>
[Collection("bus")]
public sealed class RadioTests(BusFixture fixture)
{
    private static CancellationToken Soon => new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token;

    /// <summary>Runs `--probe` in process; returns its JSON and exit code.</summary>
    private static async Task<(JsonNode Json, int ExitCode)> ProbeAsync()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Output is captured by swapping Console.Out. The finally restores it even when RunAsync
        // throws, so later tests still write to the real console.
        Console.SetOut(output);
        try { await LinuxProbe.RunAsync(); }
        finally { Console.SetOut(console); }
        // RunAsync reports its result through Environment.ExitCode, which is reset to 0 so the
        // test host's own exit code stays unchanged.
        var exitCode = Environment.ExitCode;
        Environment.ExitCode = 0;
        return (JsonNode.Parse(output.ToString())!, exitCode);
    }

    /// <summary>Scans, then connects to the network named ssid as the Connect button does (MainPage.ConnectAsync).</summary>
    private static async Task<RadioObservation[]> ConnectAsync(SystemBus bus, NetworkManagerConnections connections, string ssid)
    {
        // An active scan comes first so the list is fresh. Single throws if the SSID is missing or
        // appears twice.
        var visible = (await new NetworkManagerWiFiObserver(bus).ObserveAsync(true, Soon)).Observations.ToArray();
        var target = visible.Single(o => o.Ssid == ssid);
        var adapter = (await connections.AdaptersAsync(Soon)).Single(a => a.Path == target.Adapter);
        // Match yields the saved profile for this access point and adapter, or null; the result is
        // passed on exactly as the page passes it.
        await connections.ConnectAsync(target, adapter, NetworkManagerConnections.Match(target, adapter, await connections.ProfilesAsync(Soon)), Soon);
        return visible;
    }

    [Fact]
    public async Task Probe_PrintsBothRadiosOfTheScenario_ExitCodeZero()
    {
        await fixture.ResetRadioAsync();
        var (json, exitCode) = await ProbeAsync();
        Assert.Equal(0, exitCode);
        // The counts come from default.json: three access points and two Bluetooth devices.
        Assert.Equal(3, (int)json["Wifi"]!["count"]!);
        Assert.Equal(2, (int)json["Bluetooth"]!["count"]!);
    }

    [Fact]
    public async Task Probe_WithoutWiFiAdapter_ExitCodeTwo()
    {
        // An empty adapter list must end in exit code 2 with a status text, not an exception.
        await fixture.ResetRadioAsync(scenario => scenario["wifi_adapters"] = new JsonArray());
        var (json, exitCode) = await ProbeAsync();
        Assert.Equal(2, exitCode);
        Assert.Equal("No Wi-Fi adapter detected.", (string)json["Wifi"]!["Status"]!);
    }

    [Fact]
    public async Task Scan_ListsScenarioNetworks_AndFollowsScenarioEdits()
    {
        await fixture.ResetRadioAsync();
        await using var bus = new SystemBus();
        var wifi = new NetworkManagerWiFiObserver(bus);
        var first = await wifi.ObserveAsync(true, Soon);
        Assert.True(first.Succeeded, first.Status);
        Assert.Equal(["Cafe Corner", "Library Guest", "Office 5G"], first.Observations.Select(o => o.Ssid).Order());
        // A passive read still returns the three networks found by the active pass.
        Assert.Equal(3, (await wifi.ObserveAsync(false, Soon)).Observations.Count); // the auto-scan's passive read
        fixture.WriteScenario(scenario =>
        {
            // Still listed by NetworkManager but no longer (Office 5G) or never (Unheard) heard: not present.
            var points = scenario["access_points"]!.AsArray();
            // Index 2 is Office 5G, the third access point in default.json.
            points[2]!["seen"] = false;
            points.Add(new JsonObject { ["adapter"] = "wlan0", ["ssid"] = "Station", ["bssid"] = "02:00:00:00:00:04" });
            points.Add(new JsonObject { ["adapter"] = "wlan0", ["ssid"] = "Unheard", ["bssid"] = "02:00:00:00:00:05", ["seen"] = false });
        });
        // Office 5G's last sighting may count for the next scan (1 s rounding slack), not for the one after.
        await Task.Delay(1100);
        // This scan may still include Office 5G under the rounding slack; only the scan after it
        // is asserted.
        await wifi.ObserveAsync(true, Soon);
        var later = await wifi.ObserveAsync(true, Soon);
        Assert.True(later.Succeeded, later.Status);
        Assert.Equal(["Cafe Corner", "Library Guest", "Station"], later.Observations.Select(o => o.Ssid).Order());
    }

    [Fact]
    public async Task Bluetooth_ListsDevicesInRangeOrConnected_NotCachedOnes()
    {
        await fixture.ResetRadioAsync(scenario =>
        {
            var devices = scenario["bluetooth_devices"]!.AsArray();
            // Car Kit is connected and counts; Old Speaker is neither connected nor found by
            // discovery, so it stays out of the list.
            devices.Add(new JsonObject { ["adapter"] = "hci0", ["address"] = "02:00:00:00:10:03", ["name"] = "Car Kit", ["connected"] = true });
            devices.Add(new JsonObject { ["adapter"] = "hci0", ["address"] = "02:00:00:00:10:04", ["name"] = "Old Speaker" });
        });
        await using var bus = new SystemBus();
        await using var bluetooth = new BlueZObserver(bus);
        // Discovery started by the active pass finds devices that the next pass reads, as in --probe.
        await bluetooth.ObserveAsync(true, Soon);
        var snapshot = await bluetooth.ObserveAsync(false, Soon);
        Assert.True(snapshot.Succeeded, snapshot.Status);
        Assert.Equal(["Car Kit", "Desk Headset", "Step Counter"], snapshot.Observations.Select(o => o.Name).Order());
    }

    [Fact]
    public async Task Connect_MakesChosenNetworkTheActiveConnection()
    {
        await fixture.ResetRadioAsync();
        await using var bus = new SystemBus();
        var connections = new NetworkManagerConnections(bus);
        var visible = await ConnectAsync(bus, connections, "Cafe Corner");
        // The default scenario has a single Wi-Fi adapter.
        var adapter = Assert.Single(await connections.AdaptersAsync(Soon));
        Assert.True(adapter.Connected);
        Assert.Equal("Cafe Corner", adapter.Name);
        Assert.Equal(visible.Single(o => o.Ssid == "Cafe Corner").ObjectPath, adapter.AccessPoint);
    }

    [Fact]
    public async Task Connect_OpenNetworkWithoutProfile_CreatesOne_SecuredOneIsRefusedAndConnectionKept()
    {
        // RemoveAt(1) drops the second saved connection, leaving Library Guest without a profile.
        await fixture.ResetRadioAsync(scenario => scenario["saved_connections"]!.AsArray().RemoveAt(1));
        await using var bus = new SystemBus();
        var connections = new NetworkManagerConnections(bus);
        await ConnectAsync(bus, connections, "Library Guest");
        Assert.Equal("Library Guest", (await connections.AdaptersAsync(Soon)).Single().Name);
        Assert.Contains(await connections.ProfilesAsync(Soon), p => p.Ssid == "Library Guest" && p.Security == "none");
        // The refusal's own message is carried in InnerException, wrapped by the thrown exception.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => ConnectAsync(bus, connections, "Office 5G"));
        Assert.Equal("A saved profile is required for this network.", error.InnerException?.Message);
        // The refused attempt must leave Library Guest connected.
        Assert.Equal("Library Guest", (await connections.AdaptersAsync(Soon)).Single().Name);
    }

    [Fact]
    public async Task Connect_FromSnapshotOlderThanCurrentConnection_IsRefused()
    {
        await fixture.ResetRadioAsync();
        await using var bus = new SystemBus();
        var connections = new NetworkManagerConnections(bus);
        var visible = await ConnectAsync(bus, connections, "Cafe Corner");
        // stale is the adapter state while Cafe Corner was active. Once Library Guest has replaced
        // it, connecting with that state must be refused and must leave the connection alone.
        var stale = (await connections.AdaptersAsync(Soon)).Single();
        await ConnectAsync(bus, connections, "Library Guest");
        var error = await Assert.ThrowsAsync<InvalidOperationException>(() =>
            connections.ConnectAsync(visible.Single(o => o.Ssid == "Office 5G"), stale, null, Soon));
        Assert.Equal("The current Wi-Fi connection changed. Try re-choosing again.", error.Message);
        Assert.Equal("Library Guest", (await connections.AdaptersAsync(Soon)).Single().Name);
    }

    [Fact]
    public async Task Samples_ReportConnectedNetwork_InternetOnlyAtFullConnectivity()
    {
        // Library Guest (index 1) gets connectivity 2, which is below NetworkManager's full
        // connectivity of 4, so its sample reports no internet.
        await fixture.ResetRadioAsync(scenario => scenario["access_points"]![1]!["connectivity"] = 2);
        await using var bus = new SystemBus();
        var connections = new NetworkManagerConnections(bus);
        // Before any connection there is nothing to sample.
        Assert.Empty(await connections.SamplesAsync([], Soon));
        var visible = await ConnectAsync(bus, connections, "Cafe Corner");
        var sample = Assert.Single(await connections.SamplesAsync(visible, Soon));
        Assert.Equal(("Wi-Fi: Cafe Corner", true, "02:00:00:00:00:01"), (sample.Name, sample.Internet, sample.Bssid));
        visible = await ConnectAsync(bus, connections, "Library Guest");
        sample = Assert.Single(await connections.SamplesAsync(visible, Soon));
        Assert.Equal(("Wi-Fi: Library Guest", false), (sample.Name, sample.Internet));
    }

    [Fact]
    public async Task ReChoose_OnDemand_SwitchesToBestSavedNetwork_ThenStays()
    {
        await fixture.ResetRadioAsync(scenario => scenario["saved_connections"]!.AsArray().Add(
            new JsonObject { ["id"] = "Office 5G", ["ssid"] = "Office 5G", ["key_mgmt"] = "sae" }));
        await using var bus = new SystemBus();
        var connections = new NetworkManagerConnections(bus);
        var visible = await ConnectAsync(bus, connections, "Cafe Corner");
        // The user's ratings rank Library Guest (5/5) above Office 5G (4/5) above the unrated connected network.
        var sessions = new ConnectedNetworkData { Networks = [new() { Name = "Wi-Fi: Library Guest", Rating = 5 }, new() { Name = "Wi-Fi: Office 5G", Rating = 4 }] };
        var automation = new LinuxWiFiAutomation(connections);
        // Library Guest wins at 5/5. The second call finds the connected network already the best
        // and stays.
        Assert.Equal("Connected to Wi-Fi: Library Guest.", await automation.SelectAsync(false, new AppSettings(), visible, [], [], sessions, Soon));
        Assert.Equal("Library Guest", (await connections.AdaptersAsync(Soon)).Single().Name);
        Assert.Equal("No better connectable Wi-Fi network is available.",
            await automation.SelectAsync(false, new AppSettings(), visible, [], [], sessions, Soon));
    }

    [Fact]
    public async Task KeepConnected_SkipsNetworkNeedingUserSecrets_WaitsRetryInterval_ThenJoinsSavedNetwork()
    {
        // Cafe Corner's key is kept by the user's agent (psk-flags 1); Library Guest is open, which the defaults don't allow.
        await fixture.ResetRadioAsync(scenario => scenario["saved_connections"]![0]!["psk_flags"] = 1);
        await using var bus = new SystemBus();
        var connections = new NetworkManagerConnections(bus);
        var visible = (await new NetworkManagerWiFiObserver(bus).ObserveAsync(true, Soon)).Observations.ToArray();
        var automation = new LinuxWiFiAutomation(connections);
        var settings = new AppSettings { KeepWiFiConnected = true };
        Assert.Equal("Networks requiring user authorization are ineligible for automatic connection. Observation continues.",
            await automation.SelectAsync(true, settings, visible, [], [], new(), Soon));
        fixture.WriteScenario(); // the key is now in the system store
        // Null: after the refusal the automation waits out its retry interval and does nothing,
        // even though the key is now available.
        Assert.Null(await automation.SelectAsync(true, settings, visible, [], [], new(), Soon));
        Assert.False((await connections.AdaptersAsync(Soon)).Single().Connected);
        // OptionsChanged ends that wait, so the next pass tries again at once and joins Cafe
        // Corner.
        automation.OptionsChanged();
        Assert.Equal("Connected to Wi-Fi: Cafe Corner.", await automation.SelectAsync(true, settings, visible, [], [], new(), Soon));
        Assert.Equal("Cafe Corner", (await connections.AdaptersAsync(Soon)).Single().Name);
    }
}
