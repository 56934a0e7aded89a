using System.Globalization;
using HotspotObserver.Linux;

namespace HotspotObserver;

/// <summary>
/// Keeps the sessions of the networks this computer is connected to, from the connection samples
/// the connection timer reads (NetworkManagerConnections.SamplesAsync): a session runs while the
/// same profile stays connected through the same access point, place visit and without a gap in
/// sampling; it collects observed and internet time, internet interruptions and interface traffic.
/// </summary>
internal sealed class ConnectedNetworkHistory
{
    /// <summary>A longer pause between two samples (sleep, the app closed) ends the session.</summary>
    internal static readonly TimeSpan MaximumGap = TimeSpan.FromMinutes(5);
    /// <summary>At least this many bytes per second count the interval as active traffic.</summary>
    internal const double ActiveBytesPerSecond = 1024;

    private readonly Dictionary<string, WiFiTrafficCounters> _counters = new(StringComparer.Ordinal);

    /// <summary>
    /// Applies one sampling pass to <paramref name="data"/>; sessions that end are handed to
    /// <paramref name="finished"/> after they are closed. Returns whether anything changed.
    /// </summary>
    internal bool Observe(ConnectedNetworkData data, IReadOnlyList<ConnectedNetworkSample> samples, DateTimeOffset now,
        string locationId, string locationVisitId, Action<ConnectedNetworkRecord, ConnectionSession>? finished)
    {
        var changed = false;
        var connected = samples.Where(s => s.Connected).GroupBy(s => s.Key, StringComparer.Ordinal)
            .ToDictionary(g => g.Key, g => g.First(), StringComparer.Ordinal);
        foreach (var network in data.Networks)
        foreach (var session in network.Sessions.Where(s => s.EndReason.Length == 0).ToArray())
        {
            var reason = !connected.TryGetValue(network.Key, out var sample) ? "Disconnected"
                : now - session.LastObserved > MaximumGap ? "Observation interrupted"
                : sample.Bssid.Length > 0 && session.Bssid.Length > 0 && !string.Equals(sample.Bssid, session.Bssid, StringComparison.OrdinalIgnoreCase) ? "Moved to another access point"
                : session.LocationVisitId != locationVisitId ? "Place changed"
                : null;
            if (reason is null) continue;
            session.EndReason = reason;
            _counters.Remove(network.Key);
            changed = true;
            finished?.Invoke(network, session);
        }
        foreach (var sample in connected.Values)
        {
            var network = data.Networks.FirstOrDefault(n => n.Key == sample.Key);
            if (network is null) data.Networks.Add(network = new ConnectedNetworkRecord { Key = sample.Key, Name = sample.Name });
            network.Name = sample.Name;
            if (sample.TechnicalDetails.Length > 0) (network.TechnicalDetails, network.TechnicalDetailsObservedAt) = (sample.TechnicalDetails, now);
            var session = network.Sessions.LastOrDefault(s => s.EndReason.Length == 0);
            if (session is null)
            {
                network.Sessions.Add(session = new ConnectionSession
                {
                    Id = Guid.NewGuid().ToString("N"), Bssid = sample.Bssid, Started = now, LastObserved = now,
                    LocationId = locationId, LocationVisitId = locationVisitId, LastInternet = sample.Internet,
                });
            }
            else
            {
                var seconds = Math.Max(0, (now - session.LastObserved).TotalSeconds);
                session.ObservedSeconds += seconds;
                if (sample.Internet && session.LastInternet) session.InternetSeconds += seconds;
                if (!sample.Internet && session.LastInternet) session.InternetInterruptions++;
                (session.LastObserved, session.LastInternet) = (now, sample.Internet);
                if (session.Bssid.Length == 0) session.Bssid = sample.Bssid;
                if (sample.Traffic is { } after && _counters.TryGetValue(sample.Key, out var before) && seconds > 0
                    && after.ReceivedBytes >= before.ReceivedBytes && after.SentBytes >= before.SentBytes)
                {
                    var performance = session.Performance ??= new WiFiTrafficPerformance();
                    long received = after.ReceivedBytes - before.ReceivedBytes, sent = after.SentBytes - before.SentBytes;
                    performance.ReceivedBytes += received;
                    performance.SentBytes += sent;
                    performance.MeasuredSeconds += seconds;
                    if ((received + sent) / seconds >= ActiveBytesPerSecond) performance.ActiveSeconds += seconds;
                    performance.PeakMbps = Math.Max(performance.PeakMbps, (received + sent) * 8 / 1_000_000d / seconds);
                }
            }
            if (sample.TechnicalDetails.Length > 0) (session.TechnicalDetails, session.TechnicalDetailsObservedAt) = (sample.TechnicalDetails, now);
            if (sample.Traffic is { } counters) _counters[sample.Key] = counters;
            else _counters.Remove(sample.Key);
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// A short judgement of a network from all its sessions: too little history (under ten
    /// observed minutes), or reliable / mostly reliable / unreliable by the share of observed time
    /// with internet (95 %, 80 %) and interruptions per hour (at most 1, at most 3).
    /// </summary>
    internal static string Assessment(ConnectedNetworkRecord network)
    {
        var observed = network.Sessions.Sum(s => s.ObservedSeconds);
        if (observed < 600) return "Not enough connection history yet";
        var availability = network.Sessions.Sum(s => s.InternetSeconds) / observed;
        var perHour = network.Sessions.Sum(s => s.InternetInterruptions) / (observed / 3600);
        var verdict = availability >= 0.95 && perHour <= 1 ? "Reliable internet"
            : availability >= 0.8 && perHour <= 3 ? "Mostly reliable internet"
            : "Unreliable internet";
        return string.Format(CultureInfo.CurrentCulture, "{0} · {1:0.#} interruptions per hour", verdict, perHour);
    }
}
