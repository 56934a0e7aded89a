using Xunit;
using System.Text.Json;
using HotspotObserver.Linux;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Logic;

/// <summary>Licence gate, store round trip, legacy migration, Apply's categories, autostart entry.</summary>
public sealed class WorkspaceTests
{
    /// <summary>
    /// Cafe and Street are Wi-Fi BSSIDs, Phone a Bluetooth address.
    /// </summary>
    private const string Cafe = "AA:00:00:00:00:01", Street = "AA:00:00:00:00:02", Phone = "11:22:33:44:55:66";

    /// <summary>A legacy ubuntu-observations.json: old settings keys, enums as numbers, "CurrentCategory", no Activity.</summary>
    private const string LegacyJson = """
        {"SchemaVersion":1,"Language":"de-DE","WiFiEnabled":true,"BluetoothEnabled":false,
         "History":[{"Timestamp":"2024-01-01T09:00:00+00:00","Kind":0,"HotspotName":"Wi-Fi: Cafe","HotspotAddress":"AA:00:00:00:00:01","Message":"Hotspot appeared. Signal: -50 dBm"}],
         "Notes":{"WiFiNetwork:AA:00:00:00:00:01":"by the window"},
         "Settings":{"ScanIntervalSeconds":20,"UnstableThresholdSeconds":30,"NotifyNetworkCurrentCategoryChanged":true},
         "Profiles":[{"Kind":0,"Key":"Wi-Fi: Cafe","Name":"Wi-Fi: Cafe","Address":"AA:00:00:00:00:01","LastSeen":"2024-01-01T09:00:00+00:00","CurrentCategory":"volatile","Annotation":"corner table","Important":true}],
         "Connections":{"Networks":[]},"ObservedCategories":{}}
        """;

    /// <summary>
    /// Uses the store's own serializer context, so both states are compared in the shape that is
    /// written to disk.
    /// </summary>
    private static string Json(DesktopWorkspaceState state) => JsonSerializer.Serialize(state, LegacyUbuntuWorkspaceJson.Default.DesktopWorkspaceState);

    [Fact]
    public async Task SavedWorkspaceAndSettingsAreReadBackIdenticallyByANewInstance()
    {
        using var folder = new TempFolder();
        // Only a workspace behind an accepted licence reads and writes the store.
        var first = await AcceptedAsync(folder.Path);
        var settings = first.Data.Settings;
        (settings.KeepActivityLogOnDisk, settings.ScanIntervalSeconds, settings.OnlineMinimumSignalDbm) = (true, 30, -70);
        (settings.KeepWiFiConnected, settings.ReselectWiFiHotkey, settings.IgnoredEventFilterMode) = (true, "Ctrl+Alt+W", IgnoredEventFilter.ModeAll);
        first.Scan(T0, WiFi("Cafe", Cafe, -50, details: "SSID: Cafe"));
        first.Scan(T0, Bluetooth("Phone", Phone, -60));
        first.SetNote("Bluetooth:" + Phone, "my phone");
        first.SetStoredProfile(WirelessDeviceKind.WiFiNetwork, "Cafe", "Wi-Fi: Cafe", "by the window", important: true, ignored: false);
        first.Data.Connections.Networks.Add(new ConnectedNetworkRecord
        {
            Key = "/profile/1", Name = "Wi-Fi: Cafe", Rating = 4, LocationReviews = { ["place"] = new() { Rating = 5, Notes = "quiet" } },
            Sessions = { new ConnectionSession { Id = "s1", Bssid = Cafe, Started = T0, LastObserved = T0.AddMinutes(1), ObservedSeconds = 60 } },
        });
        await first.SaveAsync();

        // A fresh instance sees only what SaveAsync wrote.
        var second = new ObservationWorkspace(Path.Combine(folder.Path, "ubuntu-observations.json"));
        await second.LoadAsync();

        var (saved, loaded) = (first.CaptureState(), second.CaptureState());
        // The licence hash is copied across, so the JSON comparison covers everything else.
        loaded.AcceptedLicenseSha256 = saved.AcceptedLicenseSha256;
        Assert.Equal(Json(saved), Json(loaded));
        // Without this, two empty histories would pass the comparison.
        Assert.NotEmpty(saved.History);
        Assert.Equal(first.History.Count, second.History.Count);
        Assert.True(second.IsImportant("Wi-Fi: Cafe", Cafe));
        Assert.Equal("by the window", second.StoredAnnotation(WirelessDeviceKind.WiFiNetwork, "Cafe"));
        Assert.Equal("my phone", second.StoredAnnotation(WirelessDeviceKind.Bluetooth, Phone));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task WithoutAcceptanceNothingIsReadMigratedOrWritten(bool storeFromAnEarlierLicence)
    {
        using var folder = new TempFolder();
        // Writes a real store under an accepted licence, then deletes the acceptance, so the next
        // start finds data but no acceptance.
        if (storeFromAnEarlierLicence)
        {
            var earlier = await AcceptedAsync(folder.Path);
            earlier.Data.Settings.KeepActivityLogOnDisk = true;
            earlier.Scan(T0, WiFi("Cafe", Cafe, -50));
            await earlier.SaveAsync();
            File.Delete(Path.Combine(folder.Path, LicenseAcceptanceStore.FileName));
        }
        var legacy = Path.Combine(folder.Path, "ubuntu-observations.json");
        File.WriteAllText(legacy, LegacyJson);
        // Snapshot of every file and its text; after load, scan and save the folder must be
        // unchanged.
        var before = Directory.GetFiles(folder.Path).ToDictionary(file => file, File.ReadAllText);

        var workspace = new ObservationWorkspace(legacy);
        await workspace.LoadAsync();
        Assert.Empty(workspace.Data.History);
        Assert.Empty(workspace.Data.Profiles);
        Assert.Equal(0, workspace.History.Count);

        // Keeping the log on disk and scanning gives the save something to write, so an unchanged
        // folder shows the gate held.
        workspace.Data.Settings.KeepActivityLogOnDisk = true;
        workspace.Scan(T0.AddHours(1), WiFi("Street", Street, -60));
        await workspace.SaveAsync();
        Assert.Equal(before, Directory.GetFiles(folder.Path).ToDictionary(file => file, File.ReadAllText));
        // No folder is created either.
        Assert.Empty(Directory.GetDirectories(folder.Path));
    }

    [Fact]
    public async Task LegacyFileIsMigratedOnTheFirstAcceptedStart()
    {
        using var folder = new TempFolder();
        var legacy = Path.Combine(folder.Path, "ubuntu-observations.json");
        File.WriteAllText(legacy, LegacyJson);
        // Acceptance triggers the migration: the legacy file is renamed with a ".migrated" suffix.
        var migrated = await AcceptedAsync(folder.Path);
        Assert.False(File.Exists(legacy));
        Assert.True(File.Exists(legacy + ".migrated"));
        // Reopening shows the migrated data was saved, not only held in memory.
        var reopened = new ObservationWorkspace(legacy);
        await reopened.LoadAsync();

        foreach (var workspace in new[] { migrated, reopened })
        {
            var entry = Assert.Single(workspace.Data.History);
            // The numeric Kind 0 becomes both the Appeared activity and the Wi-Fi network kind.
            Assert.Equal(ActivityLogDeviceActivity.Appeared, entry.Activity);
            Assert.Equal(WirelessDeviceKind.WiFiNetwork, entry.Kind);
            var profile = Assert.Single(workspace.Data.Profiles);
            // The legacy "CurrentCategory" value carries over as OnlineCategory.
            Assert.Equal(("volatile", Cafe), (profile.OnlineCategory, profile.Address));
            Assert.Equal("by the window", workspace.Data.Notes["WiFiNetwork:" + Cafe]);
            // UnstableThresholdSeconds becomes VolatileThresholdSeconds; the notification setting
            // is renamed the same way.
            Assert.Equal((30, 20, true), (workspace.Data.Settings.VolatileThresholdSeconds, workspace.Data.Settings.ScanIntervalSeconds,
                workspace.Data.Settings.NotifyNetworkOnlineCategoryChanged));
            Assert.Equal(("de-DE", false), (workspace.Data.Language, workspace.Data.BluetoothEnabled));
            var network = Assert.Single(await workspace.StoredProfilesAsync(WirelessDeviceKind.WiFiNetwork, CancellationToken.None));
            // The legacy key "Wi-Fi: Cafe" becomes the stored key "Cafe", and the annotation and
            // importance are kept.
            Assert.Equal(("Cafe", "corner table", true), (network.Key, network.Annotation, network.Important));
        }

        // Apply: a network last classed volatile comes back as recurring.
        reopened.Scan(T0.AddDays(1), WiFi("Cafe", Cafe, -50, T0.AddDays(1)));
        Assert.Equal("recurring", reopened.Profile("WiFiNetwork:" + Cafe)!.OnlineCategory);
    }

    [Fact]
    public async Task ApplyClassesPresenceByTheConfiguredThresholds()
    {
        using var folder = new TempFolder();
        var workspace = await AcceptedAsync(folder.Path);
        (workspace.Data.Settings.VolatileThresholdSeconds, workspace.Data.Settings.ReliablePresenceSeconds) = (45, 120);
        string Category(string address) => workspace.Profile("WiFiNetwork:" + address)!.OnlineCategory;

        // A first sighting is "new" whatever the signal.
        workspace.Scan(T0, WiFi("Cafe", Cafe, -50), WiFi("Street", Street, -70));
        Assert.Equal(("new", "new"), (Category(Cafe), Category(Street)));
        // Street is missing at 30 s, under the 45 s threshold, so it goes offline, logged as
        // volatile and as disappeared.
        workspace.Scan(T0.AddSeconds(30), WiFi("Cafe", Cafe, -50));
        Assert.Equal("offline", Category(Street));
        Assert.Contains(workspace.Data.History, e => e.Message == "Wi-Fi: Street · Volatile: connection presence ended before the configured threshold.");
        Assert.Contains(workspace.Data.History, e => e.HotspotAddress == Street && e.Activity == ActivityLogDeviceActivity.Disappeared);
        // Cafe has been present 130 s, past the 120 s reliable threshold.
        workspace.Scan(T0.AddSeconds(130), WiFi("Cafe", Cafe, -50));
        Assert.Equal("reliable", Category(Cafe));

        // A failed scan logs its error once and marks nothing as gone.
        var failed = new RadioSnapshot(WirelessDeviceKind.WiFiNetwork, [], false, "wlan0: timeout", false, false);
        // The same failed snapshot twice: the error is logged once. The empty list marks nothing
        // gone, so Cafe keeps its category.
        workspace.Apply(failed, T0.AddSeconds(140));
        workspace.Apply(failed, T0.AddSeconds(150));
        Assert.Single(workspace.Data.History, e => e.Message == "ERROR Wi-Fi scan interrupted. wlan0: timeout");
        Assert.DoesNotContain(workspace.Data.History, e => e.HotspotAddress == Cafe && e.Activity == ActivityLogDeviceActivity.Disappeared);
        Assert.Equal("reliable", Category(Cafe));
    }

    [Fact]
    public void StartAtLogonWritesAndRemovesTheAutostartEntry()
    {
        using var folder = new TempFolder();
        // The variable is process-wide, so its earlier value is restored in the finally block.
        var previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder.Path);
        try
        {
            // The entry is placed under XDG_CONFIG_HOME/autostart.
            var entry = Path.Combine(folder.Path, "autostart", "name.elvato.HotspotObserver.desktop");
            LinuxStartup.SetEnabled(true);
            var text = File.ReadAllText(entry);
            // Lines end with "\n" only.
            Assert.StartsWith("[Desktop Entry]\n", text);
            Assert.Contains("\nExec=/usr/bin/hotspot-observer\n", text);
            LinuxStartup.SetEnabled(false);
            Assert.False(File.Exists(entry));
        }
        finally { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous); }
    }
}
