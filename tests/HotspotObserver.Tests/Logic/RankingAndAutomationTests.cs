using Xunit;
using HotspotObserver.Linux;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Logic;

/// <summary>The ranking of visible networks and the automatic Wi-Fi choice.</summary>
public sealed class RankingAndAutomationTests
{
    private const string Cafe = "AA:00:00:00:00:01", CafeTerrace = "AA:00:00:00:00:02", Street = "BB:00:00:00:00:01",
        Far = "CC:00:00:00:00:01", Hidden = "DD:00:00:00:00:01";

    private static RecommendationObservation Seen(string ssid, string address, double dbm, DateTimeOffset at)
        => new(WirelessDeviceIdentity.FormatWiFiName(ssid), address, at, dbm, "SSID: " + ssid);

    private static ActivityLogEntry Gone(string address, DateTimeOffset at)
        => new() { Timestamp = at, Kind = WirelessDeviceKind.WiFiNetwork, HotspotAddress = address, Activity = ActivityLogDeviceActivity.Disappeared, Message = "Hotspot disappeared." };

    [Fact]
    public void RecommendationsRankBySignalOwnSessionsRatingAndStability()
    {
        var now = T0;
        var sessions = new ConnectedNetworkData
        {
            Networks = { new() { Key = "/profile/1", Name = "Wi-Fi: Cafe", Rating = 5,
                Sessions = { new() { Bssid = Cafe, ObservedSeconds = 3600, InternetSeconds = 3600 } } } },
        };
        // Hidden is ignored, so it is absent from the ranking despite the strongest signal.
        ProfileRecord[] profiles = [new() { Kind = WirelessDeviceKind.WiFiNetwork, Name = "Wi-Fi: Hidden", Address = Hidden, Ignored = true }];
        RecommendationObservation[] observations =
        [
            Seen("Cafe", Cafe, -50, now), Seen("Street", Street, -80, now.AddMinutes(-5)), Seen("Street", Street, -41, now),
            Seen("Far", Far, -85, now), Seen("Hidden", Hidden, -30, now),
        ];
        // Three losses fall within 24 hours. The one 25 hours ago doesn't count.
        ActivityLogEntry[] history = [Gone(Street, now.AddHours(-1)), Gone(Street, now.AddHours(-2)), Gone(Street, now.AddHours(-3)), Gone(Street, now.AddHours(-25))];

        // With weights 25/45/20/10: Cafe 20+45+20+5 = 90, Street 24.5+22.5+10+4 = 61, Far
        // 2.5+22.5+10+5 = 40.
        var ranked = NetworkRecommendations.Build(profiles, observations, history, now, CancellationToken.None, sessions, NetworkRecommendations.DefaultWeightMode);

        // connected weights 25/45/20/10: Cafe 80/100/100/50, Street 98/50/50/40 (3 losses in 24 h), Far 10/50/50/50.
        Assert.Equal([("Wi-Fi: Cafe", 90, "Recommended"), ("Wi-Fi: Street", 61, "Usable"), ("Wi-Fi: Far", 40, "Not recommended")],
            ranked.Select(r => (r.Name, r.Score, r.Verdict)));
        // The key combines kind, name and address.
        Assert.Equal(ActivityStatistics.Identity(WirelessDeviceKind.WiFiNetwork, "Wi-Fi: Street", Street), ranked[1].Key);
        Assert.Contains("Disappeared 3 times in 24 h", ranked[1].Evidence);
        Assert.Contains("Signal -41 dBm", ranked[1].Evidence);
    }

    [Theory]
    [InlineData(null, 0, "/ap/0")]    // disconnected: best connectable, ties to the lower path
    [InlineData("k5", 65, "/ap/0")]   // connected to a weaker network
    [InlineData("k4", 70, null)]      // connected to the best one: nothing scores higher
    public void ReselectionChoosesTheBestConnectableNetworkThatBeatsTheCurrentOne(string? currentKey, int currentScore, string? expected)
    {
        // /ap/2 and /ap/3 score higher but are never chosen because of their flags. /ap/1 and
        // /ap/0 tie at 70, and the lower path wins.
        WiFiChoice[] candidates =
        [
            new("/ap/1", "k1", 70, true, false), new("/ap/2", "k2", 95, true, true), new("/ap/3", "k3", 99, false, false),
            new("/ap/0", "k4", 70, true, false),
        ];
        // A current score equal to the best candidate's keeps the current network.
        Assert.Equal(expected, WiFiReselection.Choose(candidates, currentKey, currentScore)?.ObjectPath);
    }

    [Fact]
    public void AutomationRunsAndJoinsOnlyWhatTheOptionsAllow()
    {
        var keepOnly = new WiFiAutomationOptions(KeepConnected: true, SwitchAutomatically: false, OnlyWhenIdle: true, AllowOpenNetworks: false, OnlyKnownInternet: false);
        Assert.True(WiFiAutomationPolicy.ShouldChoose(connected: false, keepOnly));
        // With SwitchAutomatically off, a connected machine makes no choice.
        Assert.False(WiFiAutomationPolicy.ShouldChoose(connected: true, keepOnly));
        Assert.False(WiFiAutomationPolicy.CanConnect(open: true, hasProfile: false, allowOpen: false));
        Assert.True(WiFiAutomationPolicy.CanConnect(open: true, hasProfile: false, allowOpen: true));
        Assert.False(WiFiAutomationPolicy.CanConnect(open: false, hasProfile: false, allowOpen: true));
        Assert.True(WiFiAutomationPolicy.CanConnect(open: false, hasProfile: true, allowOpen: false));
        // The boundary lies between these rows: growth of 20,000 and 12,000 is idle, while raising
        // the second to 13,000 is not.
        Assert.True(WiFiAutomationPolicy.IsIdle(new(1000, 1000), new(1000 + 20_000, 1000 + 12_000)));
        Assert.False(WiFiAutomationPolicy.IsIdle(new(1000, 1000), new(1000 + 20_000, 1000 + 13_000)));
        // Counters that went backwards don't count as idle.
        Assert.False(WiFiAutomationPolicy.IsIdle(new(5000, 1000), new(1000, 1000)));
        // Without a previous sample, idleness is never assumed.
        Assert.False(WiFiAutomationPolicy.IsIdle(null, new(1000, 1000)));
    }

    [Fact]
    public void KnownInternetCoversEveryAccessPointOfANetworkWithAnInternetSession()
    {
        // Sessions as ConnectedNetworkHistory records them from NetworkManagerConnections.SamplesAsync (Name = observation name).
        var sessions = new ConnectedNetworkData();
        var history = new ConnectedNetworkHistory();
        // The name comes from a scan observation, the same form the sessions store.
        ConnectedNetworkSample[] connected = [new("/profile/1", WiFi("Cafe", Cafe, -50).Name, true, true, "", Cafe, null)];
        history.Observe(sessions, connected, T0, "", "visit", null);
        // A second sample a minute later gives the session internet time.
        history.Observe(sessions, connected, T0.AddMinutes(1), "", "visit", null);

        // LinuxWiFiAutomation asks with the candidate's SSID and address.
        var terrace = WiFi("Cafe", CafeTerrace, -60);
        // Another access point with the same SSID counts as known.
        Assert.True(WiFiAutomationPolicy.HasKnownInternet(sessions, terrace.Ssid, terrace.Address));
        // A matching address counts even without an SSID.
        Assert.True(WiFiAutomationPolicy.HasKnownInternet(sessions, "", Cafe));
        Assert.False(WiFiAutomationPolicy.HasKnownInternet(sessions, "Street", Street));
    }

    [Fact]
    public async Task AFailedSwitchRestoresAndReportsBothFailures()
    {
        var restored = false;
        // The switch throws and the restore reports failure. Both messages are joined, so the
        // second one starts with a space, and the original error becomes the inner exception.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => WiFiReselection.SwitchAsync(
            () => throw new TimeoutException("no answer"), () => { restored = true; return Task.FromResult(false); },
            "Couldn't switch.", " The previous network could not be restored."));
        Assert.True(restored);
        Assert.Equal("Couldn't switch. The previous network could not be restored.", error.Message);
        Assert.IsType<TimeoutException>(error.InnerException);
    }
}
