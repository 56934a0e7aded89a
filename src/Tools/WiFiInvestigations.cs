namespace HotspotObserver;

/// <summary>
/// One Wi-Fi question: a three-step plan (measure, compare, interpret), what the evidence cannot
/// establish, and the destinations its action buttons open (see <see cref="WiFiInvestigations.ActionLabel"/>).
/// </summary>
public sealed record WiFiInvestigation(string Question, string Measure, string Compare, string Interpret, string Limit, string[] Actions);

/// <summary>
/// Holds the fixed set of investigations and the labels for their action keys.
/// </summary>
public static class WiFiInvestigations
{
    /// <summary>Destinations: tool keys open a tool in the Tools tab; the others are MainPage tab keys.</summary>
    public const string Latency = "tools/latency", Dns = "tools/dns", Route = "tools/route", Connection = "tools/connection", Speedtest = "tools/speedtest";
    /// <summary>
    /// These keys have no "tools/" prefix, and that prefix is what separates a tab destination from
    /// a tool destination. A new key must follow the same rule.
    /// </summary>
    public const string Hotspots = "hotspots", Recommendations = "recommendations", MyNetworks = "mynetworks", Statistics = "statistics", ActivityLog = "activitylog";

    /// <summary>
    /// The list is built once and shared. Every Actions entry is one of the constants above, so
    /// each button gets a label from ActionLabel.
    /// </summary>
    public static IReadOnlyList<WiFiInvestigation> All { get; } =
    [
        new("Why does my connection feel slow?",
            "Run a speed test and a latency test on the network you are connected to.",
            "Repeat both near the access point and at the place where it feels slow, and compare with another network if one is available.",
            "Low throughput with good latency points at capacity; high latency or loss points at signal, interference or a busy network.",
            "One test is a snapshot: the server, the time of day and other devices on the network all change the numbers.",
            [Speedtest, Latency, MyNetworks]),
        new("Does my connection drop or lose packets?",
            "Leave the continuous latency test running while you work normally.",
            "Compare loss and jitter against the Activity Log entries for disconnects and roams in the same period.",
            "Loss that lines up with roams or disconnects is a Wi-Fi problem; steady loss with a stable connection points further along the path.",
            "ICMP may be deprioritized by routers, so loss here does not by itself prove application traffic is failing.",
            [Latency, ActivityLog, Route]),
        new("Are names resolving slowly or wrongly?",
            "Run a DNS lookup with several samples against the system's resolvers.",
            "Enter another resolver and compare answers and timing bars.",
            "Different answers mean the resolvers disagree; slow but equal answers point at the resolver or the path to it.",
            "Caching makes repeated samples faster; the first sample shows the uncached time.",
            [Dns, Connection]),
        new("Which nearby network is the best choice?",
            "Scan the visible hotspots and note signal and channel use.",
            "Compare the ranked recommendations and each network's history in Statistics.",
            "A strong signal on a crowded channel can still perform worse than a weaker one on a free channel.",
            "Signal and channel use say nothing about the network's internet connection until you connect and test.",
            [Hotspots, Recommendations, Statistics]),
        new("Where does the route to a service break?",
            "Run a route trace to the service's host name.",
            "Compare with a route trace to your gateway and a latency test to the last hop that answers.",
            "The first hop that stops answering while later hops do not is where to look next.",
            "Routers may ignore hop-limited probes, so an unanswered hop does not by itself prove the route is broken.",
            [Route, Latency, Connection])
    ];

    /// <summary>
    /// A key not listed here is returned unchanged as its own label, so a mistyped key shows as raw
    /// text rather than throwing.
    /// </summary>
    public static string ActionLabel(string action) => action switch
    {
        Latency => "Open the latency test",
        Dns => "Open DNS lookup",
        Route => "Open route trace",
        Connection => "Open connection details",
        Speedtest => "Open the speed test",
        Hotspots => "Open Visible Hotspots",
        Recommendations => "Open Recommendations",
        MyNetworks => "Open My networks",
        Statistics => "Open Statistics",
        ActivityLog => "Open Activity Log",
        _ => action
    };
}
