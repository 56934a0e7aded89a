/*
 * Tests two workspace features against real files in a temporary folder: deleting stored profiles
 * for networks and devices, and naming and recognizing places. Each test builds an accepted
 * workspace with the Scans helpers, feeds it scans at fixed times, then checks the profile rows,
 * the current place and the activity log. The profile test also saves and reloads the workspace
 * from the same file, so it covers what survives on disk.
 */
using Xunit;
using HotspotObserver.Linux;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Logic;

/// <summary>
/// ProfileListPresenter needs a ListView, so the Profiles test goes through what it runs on its
/// worker: the workspace's stored profiles and ProfilePresentation.Prepare (search and order).
/// </summary>
public sealed class ProfilesAndPlacesTests
{
    private const string Home = "AA:00:00:00:00:01", Cafe = "AA:00:00:00:00:02", Phone = "11:22:33:44:55:66";

    [Fact]
    public async Task ProfilesListSearchAndDeleteNetworksAndDevices()
    {
        using var folder = new TempFolder();
        var workspace = await AcceptedAsync(folder.Path);
        // The log is kept on disk so the reload below meets saved history, which must not bring
        // the deleted devices back.
        workspace.Data.Settings.KeepActivityLogOnDisk = true;
        workspace.Scan(T0, WiFi("Home", Home, -50), WiFi("Cafe", Cafe, -60));
        workspace.Scan(T0, Bluetooth("Phone", Phone, -40));
        // Only Cafe gets a stored description, so the search for its text can match no other row.
        workspace.SetStoredProfile(WirelessDeviceKind.WiFiNetwork, "Cafe", "Wi-Fi: Cafe", "Espresso bar", important: true, ignored: false);

        async Task<string[]> Rows(WirelessDeviceKind kind, string search)
            => ProfilePresentation.Prepare(await workspace.StoredProfilesAsync(kind, CancellationToken.None), search, CancellationToken.None)
                .Select(row => row.Key).ToArray();

        Assert.Equal(["Cafe", "Home"], await Rows(WirelessDeviceKind.WiFiNetwork, ""));
        // A search padded with spaces and in another case still finds Cafe through its profile
        // text.
        Assert.Equal(["Cafe"], await Rows(WirelessDeviceKind.WiFiNetwork, " espresso "));
        // An address in lower case finds its network, so search also covers the key.
        Assert.Equal(["Home"], await Rows(WirelessDeviceKind.WiFiNetwork, Home.ToLowerInvariant()));
        Assert.Equal([Phone], await Rows(WirelessDeviceKind.Bluetooth, ""));

        workspace.RemoveStoredProfile(WirelessDeviceKind.WiFiNetwork, "Cafe");
        workspace.RemoveStoredProfile(WirelessDeviceKind.Bluetooth, Phone);
        Assert.Equal(["Home"], await Rows(WirelessDeviceKind.WiFiNetwork, ""));
        Assert.Empty(await Rows(WirelessDeviceKind.Bluetooth, ""));

        // The deletion of a network holds in the store until the network is seen again, and the
        // saved history brings no deleted device back.
        await workspace.SaveAsync();
        // A new workspace on the same file reads back only what SaveAsync wrote.
        workspace = new ObservationWorkspace(Path.Combine(folder.Path, "ubuntu-observations.json"));
        await workspace.LoadAsync();
        Assert.Equal(["Home"], await Rows(WirelessDeviceKind.WiFiNetwork, ""));
        Assert.Empty(await Rows(WirelessDeviceKind.Bluetooth, ""));
        // A fresh sighting of Cafe lifts its deletion, and its row returns.
        workspace.Scan(T0.AddMinutes(1), WiFi("Cafe", Cafe, -60));
        Assert.Equal(["Cafe", "Home"], await Rows(WirelessDeviceKind.WiFiNetwork, ""));
    }

    [Fact]
    public async Task PlacesAreCreatedRenamedRecognizedAndArchivedAndStampTheLog()
    {
        using var folder = new TempFolder();
        var workspace = await AcceptedAsync(folder.Path);
        var places = workspace.Locations;
        workspace.Scan(T0, WiFi("Home", Home, -50));
        // A new place becomes the current one at once.
        var office = places.Create("Office", T0, "");
        Assert.Equal(office.Id, places.CurrentId);
        // A name that differs only in case and spaces counts as taken.
        Assert.Throws<ArgumentException>(() => places.Create(" office ", T0, ""));

        workspace.Scan(T0.AddMinutes(1), WiFi("Home", Home, -50), WiFi("Cafe", Cafe, -60));
        // Events logged while a place is current carry both its id and its name.
        var appeared = Assert.Single(workspace.Data.History, e => e.HotspotAddress == Cafe && e.Activity == ActivityLogDeviceActivity.Appeared);
        Assert.Equal((office.Id, "Office"), (appeared.LocationId, appeared.LocationName));

        places.Rename(office.Id, "Work", "");
        places.LeaveUnassigned();
        workspace.Scan(T0.AddMinutes(2), WiFi("Home", Home, -50), WiFi("Cafe", Cafe, -60));
        // Leaving the place unassigned and then seeing the same networks selects it again.
        Assert.Equal(office.Id, places.CurrentId); // recognized from its fingerprint
        // The log takes the new name, not the one in force when the place was made.
        Assert.Equal("Work", workspace.Data.History[^1].LocationName);

        places.SetArchived(office.Id, true);
        workspace.Scan(T0.AddMinutes(3), WiFi("Home", Home, -50), WiFi("Cafe", Cafe, -60));
        // An archived place is no longer matched, so the scan leaves no place current and logs no
        // place name.
        Assert.Equal("", places.CurrentId);
        Assert.Null(workspace.Data.History[^1].LocationName);
    }
}
