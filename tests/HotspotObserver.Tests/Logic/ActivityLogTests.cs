using Xunit;
using HotspotObserver.Linux;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Logic;

/// <summary>The activity log's groups (as the page reads them through CaptureInclusion) and its export lines.</summary>
public sealed class ActivityLogTests
{
    /// <summary>
    /// Two access points with the same SSID "Home".
    /// </summary>
    private const string Upstairs = "AA:00:00:00:00:01", Downstairs = "AA:00:00:00:00:02";

    [Fact]
    public async Task LogGroupsByProgramNetworkDeviceAndPlace()
    {
        using var folder = new TempFolder();
        var workspace = await AcceptedAsync(folder.Path);
        workspace.Scan(T0, WiFi("Home", Upstairs, -50), WiFi("Home", Downstairs, -60));
        // Office is created between the scans, so only entries from minute 1 on carry its place.
        var office = workspace.Locations.Create("Office", T0.AddSeconds(30), "");
        // Downstairs is missing here, which gives the single disappearance.
        workspace.Scan(T0.AddMinutes(1), WiFi("Home", Upstairs, -50));
        // The All scope puts entries from both the unassigned place and Office into the groups.
        workspace.Locations.Browse(ObservationLocations.AllScope);

        IReadOnlyList<ActivityLogGroupSummary> Groups(ActivityLogGroupKind kind)
        {
            var (include, policy) = workspace.CaptureInclusion();
            return new ActivityLogSummaryCache(kind, 0, null, null).Get(workspace.History.Snapshot(), include, policy, workspace.Revision);
        }

        var network = Assert.Single(Groups(ActivityLogGroupKind.NetworkName));
        Assert.Equal(("Home", "Wi-Fi: Home", 2, 1), (network.Key, network.Name, network.AppearanceCount, network.DisappearanceCount));
        Assert.Equal([Upstairs, Downstairs], network.RelatedIds);
        Assert.Equal(4, network.EntryCount); // 2 appeared, 1 disappeared and its category change

        var devices = Groups(ActivityLogGroupKind.ShortDeviceId).ToDictionary(group => group.Key);
        Assert.Equal(2, devices.Count);
        // Downstairs was present from T0 to T0+1 min, so its average presence is 1 minute.
        // Upstairs never left, so it has no completed presence.
        Assert.Equal(TimeSpan.FromMinutes(1), devices[Downstairs].AveragePresence);
        Assert.Null(devices[Upstairs].AveragePresence);
        Assert.Equal(["Home"], devices[Downstairs].RelatedIds);

        var program = Assert.Single(Groups(ActivityLogGroupKind.Program));
        Assert.Equal(2, program.EntryCount); // the two "Wi-Fi scan returned" lines

        var places = Groups(ActivityLogGroupKind.Place).ToDictionary(group => group.Key);
        // The empty key is the unassigned place. Both appearances at T0 came before Office
        // existed.
        Assert.Equal("Unassigned location", places[""].Name);
        Assert.Equal(2, places[""].AppearanceCount);
        // The minute-1 disappearance was stamped with Office.
        Assert.Equal(("Office", 1), (places[office.Id].Name, places[office.Id].DisappearanceCount));

        // Export and Copy write ActivityLogText.Format lines: invariant time, place, message.
        Assert.Equal("2024-01-01 10:01:00 +00:00 [Office] Wi-Fi scan returned 1 networks.", ActivityLogText.Format(workspace.History.Snapshot()[^1]));

        // Ignored networks leave the groups under the "networks" filter mode.
        workspace.SetStoredProfile(WirelessDeviceKind.WiFiNetwork, "Home", "Wi-Fi: Home", "", important: false, ignored: true);
        // Marking the network ignored and choosing the networks mode together empty the network
        // groups. The program group is not affected.
        workspace.Data.Settings.IgnoredEventFilterMode = IgnoredEventFilter.ModeNetworks;
        Assert.Empty(Groups(ActivityLogGroupKind.NetworkName));
        Assert.Single(Groups(ActivityLogGroupKind.Program));
    }
}
