using HotspotObserver.Linux;
using Xunit;
using System.Globalization;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Logic;

/// <summary>The Statistics figures from a history the workspace logged.</summary>
public sealed class StatisticsTests
{
    private const string Cafe = "AA:00:00:00:00:01", Street = "BB:00:00:00:00:01", Watch = "CC:00:00:00:00:01";

    [Fact]
    public async Task ProjectionGivesCountCoveragePresenceSignalAndTimeBins()
    {
        using var folder = new TempFolder();
        var workspace = await AcceptedAsync(folder.Path);
        // One scan a minute from 10:00 to 10:10; Cafe throughout, Street from 10:02 until it is missing at 10:06.
        for (var minute = 0; minute <= 10; minute++)
        {
            var at = T0.AddMinutes(minute);
            workspace.Scan(at, minute is >= 2 and <= 5 ? [WiFi("Cafe", Cafe, -50, at), WiFi("Street", Street, -70, at)] : [WiFi("Cafe", Cafe, -50, at)]);
            workspace.Scan(at, Bluetooth("Watch", Watch, -60));
            // A failure that stops no radio (here an update check) leaves the monitoring window whole.
            if (minute == 3) workspace.Log("ERROR The installer checksum does not match the current release.", at.AddSeconds(30));
        }

        var request = new StatisticsRequest(WirelessDeviceKind.WiFiNetwork, T0, T0.AddMinutes(20), "", [], 600, Windows.UI.Color.FromArgb(255, 0, 114, 178), 1);
        var projection = StatisticsProjection.Build(request, workspace.History.Snapshot(), workspace.SnapshotProfiles(), TimeZoneInfo.Utc);

        string Percent(double share) => share.ToString("P0", CultureInfo.CurrentCulture);
        Assert.Equal(["2", "2", Percent(0.5), "Wi-Fi: Cafe"], projection.Highlights.Select(row => row.Value));
        Assert.Equal(2, projection.MaximumCount);
        Assert.Equal([("Wi-Fi: Cafe", Percent(1)), ("Wi-Fi: Street", Percent(0.4))], projection.Presence.Select(row => (row.Label, row.Value)));
        Assert.Equal(("Wi-Fi: Street", "1"), (Assert.Single(projection.Losses).Label, projection.Losses[0].Value));
        Assert.Equal("1", projection.Durations[1].Value); // Street's one complete 4-minute interval
        Assert.Equal(("Wi-Fi: Cafe", "-50 dBm"), (projection.Signals[0].Label, projection.Signals[0].Value));

        var bins = projection.TimeDistribution!;
        Assert.Equal(1.4, bins.Hours[10].AverageVisible!.Value, 6); // 14 item minutes in 10 monitored minutes
        Assert.Null(bins.Hours[9].AverageVisible);
        Assert.Equal(1.4, bins.Weekdays[0].AverageVisible!.Value, 6); // Monday
        Assert.Equal(10, bins.WeekdayHours[10].MonitoringMinutes, 6);

        // An interrupted Wi-Fi scan ends the window: 10:00-10:10:30, then 10:11-10:12.
        workspace.Apply(new RadioSnapshot(WirelessDeviceKind.WiFiNetwork, [], false, "wlan0: timeout", false, false), T0.AddMinutes(10.5));
        workspace.Scan(T0.AddMinutes(11), WiFi("Cafe", Cafe, -50, T0.AddMinutes(11)));
        workspace.Scan(T0.AddMinutes(12), WiFi("Cafe", Cafe, -50, T0.AddMinutes(12)));
        projection = StatisticsProjection.Build(request, workspace.History.Snapshot(), workspace.SnapshotProfiles(), TimeZoneInfo.Utc);
        Assert.Equal(11.5, projection.TimeDistribution!.WeekdayHours[10].MonitoringMinutes, 6);

        // Wi-Fi turned off ends only Wi-Fi's window: Bluetooth keeps one window, with Watch present all along.
        workspace.Apply(new RadioSnapshot(WirelessDeviceKind.WiFiNetwork, [], false, "wlan0: Wi-Fi is unavailable or turned off.", true, false), T0.AddMinutes(12.5));
        for (var minute = 11.0; minute <= 13; minute += 0.5) workspace.Scan(T0.AddMinutes(minute), Bluetooth("Watch", Watch, -60));
        var bluetooth = request with { Kind = WirelessDeviceKind.Bluetooth };
        projection = StatisticsProjection.Build(bluetooth, workspace.History.Snapshot(), workspace.SnapshotProfiles(), TimeZoneInfo.Utc);
        Assert.Equal(("1", Percent(1)), (projection.Coverage[1].Value, Assert.Single(projection.Presence).Value));

        // A window that starts where the last one ended counts no presence that ended before it: no count below zero.
        workspace.Suspend(T0.AddMinutes(14));
        workspace.Scan(T0.AddMinutes(14), Bluetooth("Watch", Watch, -60));
        workspace.Scan(T0.AddMinutes(15), Bluetooth("Watch", Watch, -60));
        projection = StatisticsProjection.Build(bluetooth, workspace.History.Snapshot(), workspace.SnapshotProfiles(), TimeZoneInfo.Utc);
        Assert.Equal("2", projection.Coverage[1].Value);
        Assert.All(projection.Figures.SelectMany(figure => figure), point => Assert.InRange(point.Y, 8, 172));
    }
}
