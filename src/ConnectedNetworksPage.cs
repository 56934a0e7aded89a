/*
 * Wraps saved connected-network records and single connection sessions as bindable items whose
 * text properties are recomputed from the wrapped data on every read. Each item holds one record
 * or one session. Its Update method takes the data from a freshly built item and raises change
 * notifications only for the displayed strings that actually differ, so bindings refresh in place
 * without replacing the item. The expansion flag belongs to the item rather than the data, so it
 * survives every Update.
 */
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

public sealed class ConnectedNetworkItem : ObservableObject
{
    private bool _isTechnicalDetailsExpanded;

    public bool IsTechnicalDetailsExpanded
    {
        get => _isTechnicalDetailsExpanded;
        set => SetProperty(ref _isTechnicalDetailsExpanded, value);
    }

    internal ConnectedNetworkItem(ConnectedNetworkRecord record) => Record = record;

    internal ConnectedNetworkRecord Record { get; private set; }

    public string Key => Record.Key;
    public string Name => Record.Name;
    public string Assessment => ConnectedNetworkHistory.Assessment(Record);
    /// <summary>
    /// A rating of 0 counts as not rated; any other value shows out of five, so 4 reads "Your
    /// rating: 4/5".
    /// </summary>
    public string PersonalRating => Record.Rating == 0 ? "Your rating: not rated" : "Your rating: " + Record.Rating + "/5";
    /// <summary>
    /// When the snapshot time is null, the null-conditional chain yields null and the first line
    /// ends right after the prefix.
    /// </summary>
    public string TechnicalDetails => string.IsNullOrWhiteSpace(Record.TechnicalDetails) ? "Connected-network details: unknown" :
        "Last technical snapshot: " + Record.TechnicalDetailsObservedAt?.ToLocalTime().ToString("g") + "\n" + Record.TechnicalDetails;
    public string Evidence
    {
        get
        {
            var observed = Record.Sessions.Sum(s => s.ObservedSeconds);
            var internet = Record.Sessions.Sum(s => s.InternetSeconds);
            // A session whose EndReason is empty counts as still open, and the last such session
            // decides the status line.
            var current = Record.Sessions.LastOrDefault(s => s.EndReason.Length == 0);
            var status = current is null ? "Previously saved" :
                current.LastInternet ? "Connected · internet available" : "Connected · internet limited or unavailable";
            var summary = $"{status}\n{Record.Sessions.Count} observed sessions · {observed / 60:0.#} min observed";
            // Left out when nothing was observed, so no ratio with a zero divisor is shown;
            // otherwise it renders as a whole percentage, so 2700 internet seconds out of 3600
            // observed shows 75%.
            var availability = observed > 0 ? $" · {internet / observed:P0} internet availability" : "";
            return summary + availability + $"\n{Record.Sessions.Sum(s => s.InternetInterruptions)} observed internet interruptions";
        }
    }

    /// <summary>
    /// Callers pass a new item for the same network and keep this one, so its expansion state and
    /// bindings stay attached.
    /// </summary>
    internal void Update(ConnectedNetworkItem next)
    {
        // Every property is derived from Record, so the old strings must be captured before the
        // swap; comparing them afterwards limits notifications to text that changed.
        var oldName = Name; var oldAssessment = Assessment; var oldEvidence = Evidence; var oldRating = PersonalRating; var oldDetails = TechnicalDetails;
        Record = next.Record;
        if (oldName != Name) OnPropertyChanged(nameof(Name));
        if (oldAssessment != Assessment) OnPropertyChanged(nameof(Assessment));
        if (oldEvidence != Evidence) OnPropertyChanged(nameof(Evidence));
        if (oldRating != PersonalRating) OnPropertyChanged(nameof(PersonalRating));
        if (oldDetails != TechnicalDetails) OnPropertyChanged(nameof(TechnicalDetails));
    }
}

public sealed class ConnectionSessionItem : ObservableObject
{
    private bool _isTechnicalDetailsExpanded;

    public bool IsTechnicalDetailsExpanded
    {
        get => _isTechnicalDetailsExpanded;
        set => SetProperty(ref _isTechnicalDetailsExpanded, value);
    }

    /// <summary>
    /// The session can be replaced later by Update.
    /// </summary>
    internal ConnectionSessionItem(ConnectionSession session) => _session = session;

    private ConnectionSession _session;

    public string Key => _session.Id;
    public string TechnicalDetails => string.IsNullOrWhiteSpace(_session.TechnicalDetails) ? "Connected-network details: unknown" :
        "Technical snapshot recorded: " + _session.TechnicalDetailsObservedAt?.ToLocalTime().ToString("g") + "\n" + _session.TechnicalDetails;
    /// <summary>
    /// The share of measured time with traffic, clamped to 0–100; 30 active seconds out of 120
    /// measured gives 25. It is 0 when there is no performance data or nothing was measured.
    /// </summary>
    public double TrafficActivityPercent => _session.Performance is { MeasuredSeconds: > 0 } performance
        ? Math.Clamp(100 * performance.ActiveSeconds / performance.MeasuredSeconds, 0, 100) : 0;
    /// <summary>
    /// An open session reports "Still connected" before measurement availability is checked.
    /// </summary>
    public string TrafficActivityLabel => _session.EndReason.Length == 0 ? "Still connected" :
        _session.Performance is not { MeasuredSeconds: > 0 } ? "Wi-Fi traffic measurement unavailable." :
        $"Traffic active during {TrafficActivityPercent:0.#}% of measured time";
    public string Period => _session.Started.ToLocalTime().ToString("g") + " – " + _session.LastObserved.ToLocalTime().ToString("g");
    /// <summary>
    /// Limited time is observed seconds minus internet seconds, floored at zero so the text never
    /// shows negative minutes.
    /// </summary>
    public string Details => $"{_session.ObservedSeconds / 60:0.#} min observed · " +
        $"{Math.Max(0, _session.ObservedSeconds - _session.InternetSeconds) / 60:0.#} min internet limited/unavailable · " +
        $"{_session.InternetInterruptions} internet interruptions\n" +
        (_session.Performance is { } finishedPerformance ? finishedPerformance.Summary + "\n" : "") +
        (_session.EndReason.Length == 0 ? "Still connected" : _session.EndReason);

    internal void Update(ConnectionSessionItem next)
    {
        // Same snapshot-then-compare pattern as the network item, covering every derived property.
        var oldPeriod = Period; var oldDetails = Details; var oldTechnicalDetails = TechnicalDetails;
        var oldTraffic = TrafficActivityPercent; var oldTrafficLabel = TrafficActivityLabel;
        _session = next._session;
        if (oldTraffic != TrafficActivityPercent) OnPropertyChanged(nameof(TrafficActivityPercent));
        if (oldTrafficLabel != TrafficActivityLabel) OnPropertyChanged(nameof(TrafficActivityLabel));
        if (oldPeriod != Period) OnPropertyChanged(nameof(Period));
        if (oldDetails != Details) OnPropertyChanged(nameof(Details));
        if (oldTechnicalDetails != TechnicalDetails) OnPropertyChanged(nameof(TechnicalDetails));
    }
}
