using System.Globalization;
using System.Text.Json.Serialization;

namespace HotspotObserver;

/// <summary>Networks this computer was connected to, with their sessions.</summary>
public sealed class ConnectedNetworkData
{
    public List<ConnectedNetworkRecord> Networks { get; set; } = [];
}

public sealed class ConnectedNetworkRecord
{
    /// <summary>Rating and notes per place id.</summary>
    public Dictionary<string, ConnectedNetworkReview> LocationReviews { get; set; } = new(StringComparer.Ordinal);
    public string Key { get; set; } = "";
    public string Name { get; set; } = "";
    /// <summary>0 = not rated, else 1 to 5.</summary>
    public int Rating { get; set; }
    public string Notes { get; set; } = "";
    public string TechnicalDetails { get; set; } = "";
    public DateTimeOffset? TechnicalDetailsObservedAt { get; set; }
    public List<ConnectionSession> Sessions { get; set; } = [];
}

public sealed class ConnectedNetworkReview
{
    public int Rating { get; set; }
    public string Notes { get; set; } = "";
}

/// <summary>One connection to a network; an empty EndReason means it is still open.</summary>
public sealed class ConnectionSession
{
    public string Id { get; set; } = "";
    public string Bssid { get; set; } = "";
    public DateTimeOffset Started { get; set; }
    public DateTimeOffset LastObserved { get; set; }
    public string LocationId { get; set; } = "";
    public string LocationVisitId { get; set; } = "";
    public double ObservedSeconds { get; set; }
    public double InternetSeconds { get; set; }
    public int InternetInterruptions { get; set; }
    public string EndReason { get; set; } = "";
    public bool LastInternet { get; set; }
    public string TechnicalDetails { get; set; } = "";
    public DateTimeOffset? TechnicalDetailsObservedAt { get; set; }
    public WiFiTrafficPerformance? Performance { get; set; }
}

/// <summary>Traffic measured on the Wi-Fi interface during a session.</summary>
public sealed class WiFiTrafficPerformance
{
    public long ReceivedBytes { get; set; }
    public long SentBytes { get; set; }
    public double MeasuredSeconds { get; set; }
    /// <summary>Seconds of the measured time in which traffic moved.</summary>
    public double ActiveSeconds { get; set; }
    public double PeakMbps { get; set; }
    /// <summary>Average rate while traffic moved; written to files, computed on read.</summary>
    public double ActiveMbps => ActiveSeconds > 0 ? (ReceivedBytes + SentBytes) * 8 / 1_000_000d / ActiveSeconds : 0;

    [JsonIgnore]
    public string Summary => string.Format(CultureInfo.CurrentCulture,
        "{0:0.#} MB received · {1:0.#} MB sent · {2:0.#} Mbps while active · {3:0.#} Mbps peak",
        ReceivedBytes / 1_000_000d, SentBytes / 1_000_000d, ActiveMbps, PeakMbps);
}
