using System.Globalization;

namespace HotspotObserver;

/// <summary>One visible Wi-Fi access point handed to the ranking.</summary>
public sealed record RecommendationObservation(string Name, string Address, DateTimeOffset Timestamp, double? SignalDbm,
    string TechnicalDetails);

/// <summary>One ranked access point. Key is <see cref="ActivityStatistics.Identity"/> of the Wi-Fi observation.</summary>
public sealed record NetworkRecommendation(string Key, string Name, string Address, int Score, string Verdict,
    string Evidence, string Explanation, string TechnicalDetails);

/// <summary>
/// Ranks visible Wi-Fi access points by current signal, the internet seen in this computer's own
/// sessions on them, the user's ratings and how often they disappeared recently. The weight mode
/// (AppSettings.WiFiRatingWeightMode) sets how much each part counts; a part
/// without evidence counts as neutral (50).
/// </summary>
internal static class NetworkRecommendations
{
    /// <summary>
    /// Any mode that Weights does not know falls back to these weights.
    /// </summary>
    internal const string DefaultWeightMode = "connected";
    internal const int Neutral = 50;
    /// <summary>Weight modes in the order the options list shows them.</summary>
    internal static readonly string[] WeightModes = ["connected", "balanced", "signal"];

    /// <summary>Weights of signal, connections, rating and stability; an unknown mode uses the default.</summary>
    internal static (double Signal, double Connections, double Rating, double Stability) Weights(string? mode) => mode switch
    {
        "balanced" => (0.40, 0.30, 0.15, 0.15),
        "signal" => (0.60, 0.15, 0.10, 0.15),
        _ => (0.25, 0.45, 0.20, 0.10),
    };

    /// <summary>
    /// This text restates the formula in Build; change both together when a weight, mapping or
    /// penalty changes.
    /// </summary>
    internal static string Method(string? mode = null)
    {
        var w = Weights(mode);
        return string.Format(CultureInfo.CurrentCulture,
            "Score 0-100 = {0:P0} current signal (-90 dBm = 0, -40 dBm = 100) + {1:P0} your connections (share of observed time with internet, minus 10 per interruption per hour) + {2:P0} your rating (1/5 = 0, 5/5 = 100) + {3:P0} stability (minus 20 per disappearance in the last 24 hours). A part without evidence counts as 50. Ignored networks are left out.",
            w.Signal, w.Connections, w.Rating, w.Stability);
    }

    /// <summary>
    /// One recommendation per access point (the latest observation of each key wins), highest
    /// score first, then stronger signal, then name.
    /// </summary>
    internal static NetworkRecommendation[] Build(IReadOnlyList<ProfileRecord> profiles, IReadOnlyList<RecommendationObservation> observations,
        IEnumerable<ActivityLogEntry> history, DateTimeOffset now, CancellationToken token,
        ConnectedNetworkData? sessions = null, string? weightMode = null)
    {
        // Ignored networks are matched by address, ignoring case; a profile with an empty address
        // excludes nothing.
        var ignored = profiles.Where(p => p.Kind == WirelessDeviceKind.WiFiNetwork && p.Ignored && p.Address.Length > 0)
            .Select(p => p.Address).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var since = now - TimeSpan.FromHours(24);
        // Only Wi-Fi entries from the last 24 hours that carry an address count toward stability.
        var recent = history.Where(e => e.Kind == WirelessDeviceKind.WiFiNetwork && e.Timestamp >= since && e.HotspotAddress is { Length: > 0 })
            .ToLookup(e => e.HotspotAddress!, StringComparer.OrdinalIgnoreCase);
        var weights = Weights(weightMode);
        var results = new List<(NetworkRecommendation Result, double Signal)>();
        foreach (var group in observations.Where(o => !ignored.Contains(o.Address))
                     .GroupBy(o => ActivityStatistics.Identity(WirelessDeviceKind.WiFiNetwork, o.Name, o.Address), StringComparer.Ordinal))
        {
            token.ThrowIfCancellationRequested();
            // The newest observation wins; on equal timestamps the stronger signal wins, and an
            // unmeasured signal loses.
            var o = group.OrderByDescending(x => x.Timestamp).ThenByDescending(x => x.SignalDbm ?? double.MinValue).First();
            var evidence = new List<string>();
            int? signal = null, connections = null, rating = null, stability = null;
            if (o.SignalDbm is { } dbm)
            {
                // Maps -90 dBm to 0, -65 to 50 and -40 to 100; values outside that range are
                // clamped.
                signal = (int)Math.Round(Math.Clamp((dbm + 90) * 2, 0, 100));
                evidence.Add(string.Format(CultureInfo.CurrentCulture, "Signal {0:0} dBm", dbm));
            }
            else evidence.Add("Signal not measured");
            // Sessions match by exact name. Sessions of the same access point (BSSID) are
            // preferred when any exist; otherwise all sessions of the name count.
            var networks = sessions?.Networks.Where(n => n.Name == o.Name).ToArray() ?? [];
            var own = networks.SelectMany(n => n.Sessions).ToArray();
            var sameAccessPoint = own.Where(s => string.Equals(s.Bssid, o.Address, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (sameAccessPoint.Length > 0) own = sameAccessPoint;
            var observed = own.Sum(s => s.ObservedSeconds);
            // Under a minute of observation leaves connections neutral and avoids dividing by a
            // near-zero hour count below.
            if (observed >= 60)
            {
                var availability = own.Sum(s => s.InternetSeconds) / observed;
                var interruptions = own.Sum(s => s.InternetInterruptions);
                // For example, 7200 s observed with 90 % internet and 3 interruptions gives 1.5
                // per hour and a penalty of 15, so the score is 75. The penalty never exceeds 30.
                connections = (int)Math.Round(Math.Clamp(100 * availability - Math.Min(30, 10 * interruptions / (observed / 3600)), 0, 100));
                evidence.Add(string.Format(CultureInfo.CurrentCulture, "{0} sessions · internet {1:P0} of {2:0.#} min · {3} interruptions",
                    own.Length, availability, observed / 60, interruptions));
            }
            else evidence.Add("No connection history");
            // Ratings come from every network of the name, from each location review and from the
            // network itself; values outside 1-5 are dropped.
            var ratings = networks.SelectMany(n => n.LocationReviews.Values.Select(r => r.Rating).Append(n.Rating)).Where(r => r is >= 1 and <= 5).ToArray();
            if (ratings.Length > 0)
            {
                // A rating of 1 gives 0, 3 gives 50 and 5 gives 100.
                rating = (int)Math.Round((ratings.Average() - 1) * 25);
                evidence.Add(string.Format(CultureInfo.CurrentCulture, "Your rating {0:0.#}/5", ratings.Average()));
            }
            // An address with no entries yields an empty array, so stability stays neutral;
            // entries without any disappearance give 100.
            var entries = recent[o.Address].ToArray();
            if (entries.Length > 0)
            {
                var disappearances = entries.Count(e => e.Activity == ActivityLogDeviceActivity.Disappeared);
                // Five or more disappearances give 0.
                stability = Math.Max(0, 100 - 20 * disappearances);
                evidence.Add(string.Format(CultureInfo.CurrentCulture, "Disappeared {0} times in 24 h", disappearances));
            }
            // In the default mode, signal 80 with the other parts neutral gives 0.25 * 80 + 0.75 *
            // 50 = 57.5, which rounds to 58 ("Usable").
            var score = (int)Math.Round(weights.Signal * (signal ?? Neutral) + weights.Connections * (connections ?? Neutral)
                + weights.Rating * (rating ?? Neutral) + weights.Stability * (stability ?? Neutral));
            var verdict = score >= 70 ? "Recommended" : score >= 45 ? "Usable" : "Not recommended";
            var explanation = "Signal " + Part(signal) + " · Connections " + Part(connections) + " · Rating " + Part(rating)
                + " · Stability " + Part(stability);
            // The raw dBm value is kept only to break score ties; an unmeasured signal sorts last.
            results.Add((new NetworkRecommendation(group.Key, o.Name, o.Address, score, verdict, string.Join(" · ", evidence),
                explanation, o.TechnicalDetails), o.SignalDbm ?? double.MinValue));
        }
        // The final ordinal key makes the order stable when scores, signals and names are equal.
        return [.. results.OrderByDescending(r => r.Result.Score).ThenByDescending(r => r.Signal)
            .ThenBy(r => r.Result.Name, StringComparer.CurrentCulture).ThenBy(r => r.Result.Key, StringComparer.Ordinal).Select(r => r.Result)];
    }

    /// <summary>
    /// A missing part shows the neutral value it was counted with.
    /// </summary>
    private static string Part(int? value) => value?.ToString(CultureInfo.CurrentCulture) ?? $"unknown ({Neutral})";
}
