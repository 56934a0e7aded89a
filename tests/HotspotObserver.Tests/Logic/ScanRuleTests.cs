using Xunit;
using HotspotObserver.Linux;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Logic;

/// <summary>How an access point's NetworkManager properties become an observation, and the scan window.</summary>
public sealed class ScanRuleTests
{
    private static Dictionary<string, object> AccessPoint(int lastSeen, uint flags = 0, uint rsn = 0, uint wpa = 0) => new()
    {
        ["LastSeen"] = lastSeen, ["HwAddress"] = "aa:bb:cc:dd:ee:ff", ["Ssid"] = "Cafe"u8.ToArray(),
        ["Flags"] = flags, ["RsnFlags"] = rsn, ["WpaFlags"] = wpa, ["Frequency"] = 2437u,
    };

    /// <summary>
    /// The scan start is fixed at 155_000: LastSeen 154 still counts as seen since the start, 153
    /// does not. Signal readings are keyed by the lower-case hardware address, which the
    /// observation reports in upper case.
    /// </summary>
    private static RadioObservation? Parse(Dictionary<string, object> fields, uint? signalAge = null)
        => NetworkManagerWiFiObserver.Parse(fields, "/adapter/1", "/ap/1", 155_000,
            signalAge is { } age ? new Dictionary<string, LinuxSignalReading> { ["aa:bb:cc:dd:ee:ff"] = new(-48, age) } : new Dictionary<string, LinuxSignalReading>(), T0);

    [Theory]
    [InlineData(0u, 0u, 0u, "Open80211", "None")]
    [InlineData(1u, 0u, 0u, "SharedKey80211", "Wep")]
    [InlineData(1u, 0u, 0x144u, "WpaPsk", "Tkip")]
    [InlineData(1u, 0x188u, 0x144u, "RsnaPsk", "Ccmp")]
    [InlineData(1u, 0x488u, 0u, "Wpa3Sae", "Ccmp")]
    [InlineData(0u, 0x888u, 0u, "Owe", "Ccmp")]
    [InlineData(1u, 0x2288u, 0u, "Wpa3Enterprise192Bits", "Ccmp")]
    public void ParseLabelsSecurity(uint flags, uint rsn, uint wpa, string authentication, string encryption)
        => Assert.Contains($"Authentication: {authentication}, Encryption: {encryption},", Parse(AccessPoint(200, flags, rsn, wpa))!.TechnicalDetails);

    [Fact]
    public void ParseKeepsAccessPointsSeenSinceTheScanStartWithAFreshSignal()
    {
        var observation = Parse(AccessPoint(154), signalAge: 1000)!;
        Assert.Equal(("Wi-Fi: Cafe", "AA:BB:CC:DD:EE:FF", "Cafe", -48d), (observation.Name, observation.Address, observation.Ssid, observation.SignalDbm));
        Assert.Contains("Band: 2.4 GHz, Center frequency: 2437 MHz, Center channel: 6,", observation.TechnicalDetails);
        // One second before the start is already too old.
        Assert.Null(Parse(AccessPoint(153)));
        // A LastSeen of -1 is rejected outright.
        Assert.Null(Parse(AccessPoint(-1)));
        // A stale reading (age 6000, against 1000 above) still yields an observation, but without
        // a signal value.
        Assert.Null(Parse(AccessPoint(200), signalAge: 6000)!.SignalDbm);
    }

    /// <summary>
    /// With previous 100_000 and request 200_000 the start is 155_000 when active and 170_000 when
    /// not. A previous value of 190_000, later than that, is kept.
    /// </summary>
    [Theory]
    [InlineData(100_000, 200_000, true, 155_000)]
    [InlineData(190_000, 200_000, true, 190_000)]
    [InlineData(100_000, 200_000, false, 170_000)]
    public void ObservationStartFollowsTheScanWindow(long previous, long requested, bool active, long expected)
        => Assert.Equal(expected, NetworkManagerWiFiObserver.ObservationStart(previous, requested, active));

    /// <summary>
    /// Conclusive needs an unchanged scan counter and, when points are cached, at least one
    /// observed. Zero cached with zero observed counts.
    /// </summary>
    [Theory]
    [InlineData(5, 5, 3, 1, true)]
    [InlineData(5, 5, 0, 0, true)]
    [InlineData(5, 6, 3, 3, false)]
    [InlineData(5, 5, 3, 0, false)]
    public void SnapshotIsConclusiveOnlyWithoutANewScanAndWithFreshPoints(long before, long after, int cached, int observed, bool expected)
        => Assert.Equal(expected, NetworkManagerWiFiObserver.IsConclusiveSnapshot(before, after, cached, observed));
}
