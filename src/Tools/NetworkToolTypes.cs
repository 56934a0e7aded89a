namespace HotspotObserver;

public enum NetworkToolKind
{
    ContinuousLatency,
    DnsLookup,
    ConnectionDetails,
    RouteTrace
}

/// <summary>
/// A finished or stopped tool run: Summary is what Activity Log records; Stopped marks a partial
/// summary kept after Stop.
/// </summary>
public sealed record NetworkToolResult(NetworkToolKind Kind, string Summary, bool Stopped)
{
    public IReadOnlyList<DnsTiming> DnsTimings { get; init; } = [];
}

/// <summary>One resolver's response time; Value is the display text of Milliseconds.</summary>
public sealed record DnsTiming(string Label, string Value, double Milliseconds);

/// <summary>Live progress of a run; Fraction is 0–1, or null while the length is unknown.</summary>
public sealed record NetworkToolProgress(string Details, double? Fraction);

public enum DnsInvestigation
{
    Records,
    SystemResolver,
    ReverseName,
    EmailDns
}

/// <summary>
/// The DNS options panel as read at the start of a run. Resolvers is the text the user entered
/// ("host[:port], ..."); empty means the system's resolvers.
/// </summary>
public sealed record DnsLookupOptions(DnsInvestigation Investigation, string RecordType, int Samples, bool UseTcp, string Resolvers, string DkimSelector);
