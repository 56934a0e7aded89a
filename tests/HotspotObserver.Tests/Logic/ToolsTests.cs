using Xunit;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace HotspotObserver.Tests.Logic;

/// <summary>Network tools against 127.0.0.1 and the Wi-Fi investigation plans.</summary>
public sealed class ToolsTests
{
    private static readonly DnsLookupOptions NoDns = new(DnsInvestigation.Records, "A", 1, false, "", "");
    /// <summary>
    /// Throws, so any tool that asks for details fails the test.
    /// </summary>
    private static Task<NetworkToolResult> NoDetails(CancellationToken token) => throw new InvalidOperationException();

    [Fact]
    public void AnEmptyHostIsRefusedWithTheViewsHostHint()
    {
        // StartButton_Click refuses when the tool requires a host and NormalizeEnteredHost leaves nothing.
        var view = typeof(NetworkToolsView);
        // Private static members of the view are reached by reflection; renaming them breaks this
        // test only at run time.
        var normalize = view.GetMethod("NormalizeEnteredHost", BindingFlags.NonPublic | BindingFlags.Static)!;
        var presentation = view.GetMethod("Presentation", BindingFlags.NonPublic | BindingFlags.Static)!
            .Invoke(null, [NetworkToolKind.ContinuousLatency])!;
        Assert.Equal("", normalize.Invoke(null, ["   "]));
        Assert.Equal("127.0.0.1", normalize.Invoke(null, [" 127.0.0.1 "]));
        Assert.True((bool)presentation.GetType().GetProperty("RequiresHost")!.GetValue(presentation)!);
        Assert.Equal("Enter a host name or IP address, without a URL, port, or path.", presentation.GetType().GetProperty("HostHint")!.GetValue(presentation));
    }

    [Fact]
    public async Task LatencyToLoopbackReportsRoundTripTimesUntilStopped()
    {
        var reports = new List<NetworkToolProgress>();
        // The 2.5 second timeout is the stop signal; the run must return Stopped rather than
        // throw.
        using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(2.5));
        var result = await new NetworkToolRunner().RunAsync(NetworkToolKind.ContinuousLatency, "127.0.0.1", NoDns,
            new SynchronousProgress(reports.Add), NoDetails, stop.Token);

        Assert.True(result.Stopped);
        // The \1 back-reference forces the received count to equal the sent count.
        Assert.Matches(@"^Latency test: Host 127\.0\.0\.1; Sent (\d+), received \1, lost 0 \(0%\); Last [\d.]+ ms · min", result.Summary);
        Assert.NotEmpty(reports);
    }

    [Theory]
    [InlineData("127.0.0.1")]
    [InlineData("::1")]
    public async Task DnsLookupAsksTheEnteredResolverAndTimesIt(string loopback)
    {
        // Port 0 lets the system pick a free port, on the IPv4 or IPv6 loopback under test.
        using var resolver = new UdpClient(new IPEndPoint(IPAddress.Parse(loopback), 0));
        // Bounds the whole test if no reply ever arrives.
        using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var answering = AnswerAsync(resolver, stop.Token);
        var address = (IPEndPoint)resolver.Client.LocalEndPoint!;

        // The resolver is entered as address and port, and the query is repeated twice, hence
        // "median of 2" below.
        var result = await new NetworkToolRunner().RunAsync(NetworkToolKind.DnsLookup, "tools.test",
            new DnsLookupOptions(DnsInvestigation.Records, "A", 2, false, address.ToString(), ""), new SynchronousProgress(_ => { }), NoDetails, stop.Token);
        // Ends the answer loop so its cancellation can be asserted at the end.
        stop.Cancel();

        Assert.Contains($"Resolver {address}:", result.Summary);
        Assert.Contains("  tools.test A: A 127.0.0.5 (TTL 60)", result.Summary);
        Assert.Equal(address.ToString(), Assert.Single(result.DnsTimings).Label);
        Assert.Contains("median of 2", result.DnsTimings[0].Value);
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => answering);
    }

    /// <summary>Answers every A query with 127.0.0.5, TTL 60 (the question is echoed, the answer points at it).</summary>
    private static async Task AnswerAsync(UdpClient socket, CancellationToken token)
    {
        // Ends only by exception, normally the cancellation of the receive or send.
        while (true)
        {
            var query = await socket.ReceiveAsync(token);
            // The reply starts as a copy of the query, so its ID and question match.
            var reply = query.Buffer.ToList();
            (reply[2], reply[3], reply[7]) = (0x81, 0x80, 1);
            reply.AddRange([0xC0, 0x0C, 0, 1, 0, 1, 0, 0, 0, 60, 0, 4, 127, 0, 0, 5]);
            await socket.SendAsync(reply.ToArray(), query.RemoteEndPoint, token);
        }
    }

    [Fact]
    public void EveryInvestigationHasAPlanAndActionsThatOpenATab()
    {
        string[] tools = [WiFiInvestigations.Latency, WiFiInvestigations.Dns, WiFiInvestigations.Route, WiFiInvestigations.Connection, WiFiInvestigations.Speedtest];
        // MainPage.Navigate: its tab names (case-insensitive) and aliases.
        string[] tabs = ["hotspots", "activitylog", "mynetworks", "Observed", "ActivityLog", "Recommendations", "MyNetworks", "Statistics", "Profiles", "Tools", "Options", "Feedback", "About"];
        Assert.NotEmpty(WiFiInvestigations.All);
        foreach (var investigation in WiFiInvestigations.All)
        {
            Assert.All(new[] { investigation.Question, investigation.Measure, investigation.Compare, investigation.Interpret, investigation.Limit }, text => Assert.NotEmpty(text));
            Assert.NotEmpty(investigation.Actions);
            foreach (var action in investigation.Actions)
            {
                // Each action must name either a tool or a tab.
                Assert.True(tools.Contains(action) || tabs.Contains(action, StringComparer.OrdinalIgnoreCase), action);
                // The label must differ from the raw action key.
                Assert.NotEqual(action, WiFiInvestigations.ActionLabel(action));
            }
        }
    }

    private sealed class SynchronousProgress(Action<NetworkToolProgress> report) : IProgress<NetworkToolProgress>
    {
        public void Report(NetworkToolProgress value) => report(value);
    }
}
