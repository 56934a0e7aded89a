using Xunit;
using HotspotObserver.Linux;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Logic;

/// <summary>Sessions of the connected network as the connection timer feeds them.</summary>
public sealed class ConnectionSessionTests
{
    private const string Cafe = "AA:00:00:00:00:01";

    private static ConnectedNetworkSample Sample(bool internet, string bssid = Cafe, long received = 0)
        => new("/profile/1", "Wi-Fi: Cafe", true, internet, "SSID: Cafe", bssid, new(received, 0));

    [Fact]
    public void SessionCountsObservedAndInternetTimeAndEndsOnDisconnect()
    {
        var data = new ConnectedNetworkData();
        var history = new ConnectedNetworkHistory();
        var finished = new List<ConnectionSession>();
        void Tick(int minute, params ConnectedNetworkSample[] samples)
            => Assert.True(history.Observe(data, samples, T0.AddMinutes(minute), "place", "visit", (_, session) => finished.Add(session)));

        // Internet is up at minutes 0 and 4, down at 8 and up again at 12. The empty tick at 16 is
        // the disconnect.
        Tick(0, Sample(true));
        Tick(4, Sample(true, received: 2_400_000));
        Tick(8, Sample(false, received: 2_400_000));
        Tick(12, Sample(true, received: 2_400_000));
        Assert.Empty(finished);
        Tick(16);

        var network = Assert.Single(data.Networks);
        var session = Assert.Single(finished);
        Assert.Same(session, Assert.Single(network.Sessions));
        // 720 s spans the samples at minutes 0 to 12; the empty tick adds no time. Only 0→4 has
        // internet at both ends (240 s), and the drop at 8 is the single interruption.
        Assert.Equal(("Disconnected", 720d, 240d, 1), (session.EndReason, session.ObservedSeconds, session.InternetSeconds, session.InternetInterruptions));
        Assert.Equal((Cafe, "place", T0), (session.Bssid, session.LocationId, session.Started));
        Assert.Equal((2_400_000L, 240d), (session.Performance!.ReceivedBytes, session.Performance.ActiveSeconds));
        // 2,400,000 bytes over 240 active seconds is 10,000 B/s = 80,000 bit/s = 0.08 Mbps.
        Assert.Equal(0.08, session.Performance.ActiveMbps, 6);
        // One interruption in 720 s is 5 per hour.
        Assert.Equal("Unreliable internet · 5 interruptions per hour", ConnectedNetworkHistory.Assessment(network));
    }

    [Theory]
    [InlineData(6, Cafe, "visit", "Observation interrupted")]
    [InlineData(1, "AA:00:00:00:00:09", "visit", "Moved to another access point")]
    [InlineData(1, Cafe, "next visit", "Place changed")]
    public void SessionEndsAndANewOneStarts(int minutes, string bssid, string visit, string reason)
    {
        var data = new ConnectedNetworkData();
        var history = new ConnectedNetworkHistory();
        history.Observe(data, [Sample(true)], T0, "place", "visit", null);
        history.Observe(data, [Sample(true, bssid)], T0.AddMinutes(minutes), "place", visit, null);

        var sessions = Assert.Single(data.Networks).Sessions;
        // The new session is still open, so its EndReason is empty.
        Assert.Equal([reason, ""], sessions.Select(s => s.EndReason));
        Assert.Equal((bssid, T0.AddMinutes(minutes)), (sessions[1].Bssid, sessions[1].Started));
    }
}
