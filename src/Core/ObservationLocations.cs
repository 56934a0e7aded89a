using System.Security.Cryptography;
using System.Text;

namespace HotspotObserver;

/// <summary>
/// Runtime state of places over the saved <see cref="ObservationLocationData"/>: the current place and
/// visit that new log entries are stamped with, the browsed scope, recognition from Wi-Fi scans and
/// the mobility evidence that keeps phone hotspots out of place fingerprints.
/// </summary>
internal sealed class ObservationLocations
{
    /// <summary>Browse value that follows the current place.</summary>
    internal const string CurrentScope = "@current";
    /// <summary>Scope value for all places.</summary>
    internal const string AllScope = "*";

    private HashSet<string> _observed = new(StringComparer.Ordinal);
    private HashSet<string> _sessionKeys = new(StringComparer.Ordinal);
    private WiFiObservationContext? _context;
    private bool _sessionOpen;
    private HashSet<string>? _unmatched;

    internal ObservationLocations(ObservationLocationData data)
    {
        Data = data;
        // The place the user confirmed last stays current across restarts until evidence says otherwise.
        if (data.ManualLocationId is { Length: > 0 } id && Find(id) is { Archived: false })
        {
            CurrentId = id;
            CurrentIsManual = true;
            LastConfirmedId = id;
        }
    }

    internal ObservationLocationData Data { get; }
    internal event Action? Changed;
    /// <summary>Id of the current place; empty while unassigned.</summary>
    internal string CurrentId { get; private set; } = "";
    /// <summary>Changes each time the current place changes or observation is interrupted.</summary>
    internal string VisitId { get; private set; } = NewId();
    internal bool CurrentIsManual { get; private set; }
    internal string LastConfirmedId { get; private set; } = "";
    internal bool SuspectsNewLocation { get; private set; }
    /// <summary>The browse choice as shown: "@current", "*", "" (unassigned) or a place id.</summary>
    internal string BrowsingScope { get; private set; } = CurrentScope;
    /// <summary>The browsed scope resolved: "*", "" (unassigned) or a place id.</summary>
    internal string SelectedScope => BrowsingScope == CurrentScope ? CurrentId : BrowsingScope;
    /// <summary>Keys of the access points in the latest scan.</summary>
    internal IEnumerable<string> ObservedAccessPoints => _observed;

    internal static bool Includes(ActivityLogEntry entry, string scope)
        => scope == AllScope || string.Equals(entry.LocationId ?? "", scope, StringComparison.Ordinal);

    internal string? Name(string? id) => id is { Length: > 0 } ? Find(id)?.Name : null;

    internal static string AccessPointKey(string address)
        => Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(address.Trim().ToUpperInvariant())));

    internal ObservationLocation Create(string name, DateTimeOffset now, string notes) => Add(name, now, notes, true);

    /// <summary>Adds a place; when <paramref name="makeCurrent"/> it is confirmed and learns the current scan.</summary>
    internal ObservationLocation Add(string name, DateTimeOffset now, string notes, bool makeCurrent)
    {
        var place = new ObservationLocation { Id = NewId(), Name = CheckName(name, null), Notes = notes ?? "", Created = now, LastRecognized = now };
        Data.Locations.Add(place);
        if (makeCurrent) Confirm(place.Id, now);
        else Changed?.Invoke();
        return place;
    }

    internal void Rename(string id, string name, string notes)
    {
        var place = Require(id);
        (place.Name, place.Notes) = (CheckName(name, id), notes ?? "");
        Changed?.Invoke();
    }

    internal void SetArchived(string? id, bool archived)
    {
        var place = Require(id);
        place.Archived = archived;
        if (archived && CurrentId == place.Id) SetCurrent("", true);
        if (archived && Data.ManualLocationId == place.Id) Data.ManualLocationId = null;
        Changed?.Invoke();
    }

    /// <summary>Makes a saved place current by the user's choice; its fingerprint learns the latest scan.</summary>
    internal void Confirm(string? id, DateTimeOffset now)
    {
        var place = Require(id);
        if (place.Archived) throw new ArgumentException("Restore this place before using it.");
        SetCurrent(place.Id, true);
        Data.ManualLocationId = place.Id;
        LastConfirmedId = place.Id;
        SuspectsNewLocation = false;
        Learn(place, now);
        Changed?.Invoke();
    }

    internal void LeaveUnassigned()
    {
        SetCurrent("", true);
        Data.ManualLocationId = null;
        SuspectsNewLocation = false;
        Changed?.Invoke();
    }

    internal void DismissSuggestion()
    {
        SuspectsNewLocation = false;
        _unmatched = null;
        Changed?.Invoke();
    }

    internal void Browse(string? scope)
    {
        BrowsingScope = scope ?? CurrentScope;
        Changed?.Invoke();
    }

    internal void SetDetection(bool enabled) { Data.DetectAutomatically = enabled; Changed?.Invoke(); }
    internal void SetAutomaticMobility(bool enabled) { Data.Mobility.Enabled = enabled; Changed?.Invoke(); }
    internal void SetPrompting(bool enabled) { Data.PromptForNewLocations = enabled; if (!enabled) SuspectsNewLocation = false; Changed?.Invoke(); }

    /// <summary>
    /// Ends the current visit; a suspended observation also drops an automatically recognized place,
    /// since the computer may be elsewhere when it resumes.
    /// </summary>
    internal void Interrupt(bool suspended)
    {
        VisitId = NewId();
        _sessionOpen = false;
        if (suspended && !CurrentIsManual) CurrentId = "";
        Changed?.Invoke();
    }

    /// <summary>The keys that identify a place: learned ones (when automatic) with the user's choices applied.</summary>
    internal HashSet<string> FingerprintFor(string id)
    {
        var place = Require(id);
        var keys = new HashSet<string>(place.Fingerprint.Where(key => !place.UseAutomaticFingerprint || !IsMobile(key)), StringComparer.Ordinal);
        foreach (var (key, included) in place.FingerprintOverrides)
            if (included) keys.Add(key); else keys.Remove(key);
        return keys;
    }

    internal void SetFingerprintIncluded(string id, string key, bool included)
    {
        var place = Require(id);
        if (place.Archived) throw new ArgumentException("Restore this place before changing its fingerprint.");
        place.FingerprintOverrides[key] = included;
        place.UseAutomaticFingerprint = false;
        Changed?.Invoke();
    }

    internal void ClearFingerprintOverrides(string? id)
    {
        var place = Require(id);
        place.FingerprintOverrides.Clear();
        place.UseAutomaticFingerprint = true;
        Changed?.Invoke();
    }

    internal bool IsMobile(string key)
        => Data.MobileAccessPoints.Contains(key)
           || (Data.RecognitionNetworks.TryGetValue(key, out var network) && Data.MobileNetworkNames.Contains(network.Name))
           || (Data.Mobility.Enabled && MobilitySummary(key).LikelyMobile);

    /// <summary>
    /// An access point is likely mobile when it was present in at least two surroundings, stayed
    /// present through at least two changes to an unrelated surrounding, and the 95% Wilson lower
    /// bound of its presence across those surroundings' sessions is at least one half.
    /// </summary>
    internal AccessPointMobilitySummary MobilitySummary(string key)
    {
        if (!Data.Mobility.AccessPoints.TryGetValue(key, out var evidence)) return new(false, 0, 0, 0, 0, 0, 0);
        var contexts = Data.Mobility.Contexts.Where(context => evidence.Contexts.ContainsKey(context.Id)).ToArray();
        int supporting = contexts.Sum(context => context.Sessions), present = evidence.Contexts.Values.Sum(context => context.Sessions);
        var lower = Wilson(Math.Min(present, supporting), supporting);
        return new(evidence.Contexts.Count >= 2 && evidence.UnrelatedContextChanges >= 2 && lower >= 0.5,
            evidence.PresentSessions, evidence.Contexts.Count, evidence.UnrelatedContextChanges, supporting, present, lower);
    }

    /// <summary>Feeds one successful Wi-Fi scan: mobility evidence, place recognition, learning and the new-place prompt.</summary>
    internal void Observe(IEnumerable<(string Name, string Address)> accessPoints, DateTimeOffset now)
    {
        var observed = new HashSet<string>(StringComparer.Ordinal);
        foreach (var (name, address) in accessPoints)
        {
            var key = AccessPointKey(address);
            observed.Add(key);
            if (!Data.RecognitionNetworks.TryGetValue(key, out var network))
                Data.RecognitionNetworks[key] = network = new() { Address = address, FirstSeen = now };
            (network.Name, network.LastSeen) = (name, now);
        }
        var previous = _observed;
        _observed = observed;
        if (observed.Count == 0) { Changed?.Invoke(); return; }
        TrackMobility(observed, previous, now);
        var before = CurrentId;
        if (Data.DetectAutomatically) Recognize(observed, now);
        if (Find(CurrentId) is { } current) current.LastRecognized = now;
        // A set of access points that matches no place twice in a row suggests a new place.
        if (CurrentId.Length == 0 && Data.PromptForNewLocations)
        {
            SuspectsNewLocation = _unmatched is not null && _unmatched.Overlaps(observed);
            _unmatched = observed;
        }
        else _unmatched = null;
        Changed?.Invoke();
    }

    private void Recognize(HashSet<string> observed, DateTimeOffset now)
    {
        double Score(ObservationLocation place)
        {
            var keys = FingerprintFor(place.Id);
            return keys.Count == 0 ? 0 : keys.Count(observed.Contains) / (double)keys.Count;
        }
        var best = Data.Locations.Where(place => !place.Archived).Select(place => (place, score: Score(place)))
            .OrderByDescending(pair => pair.score).FirstOrDefault();
        var currentScore = Find(CurrentId) is { } current ? Score(current) : 0;
        // A stronger match replaces the current place; one the user confirmed only while it matches less than half.
        if (best.place is not null && best.score >= 0.5 && best.score > currentScore && best.place.Id != CurrentId && (!CurrentIsManual || currentScore < 0.5))
        {
            SetCurrent(best.place.Id, false);
            SuspectsNewLocation = false;
        }
        else if (CurrentId.Length > 0 && !CurrentIsManual && currentScore == 0) SetCurrent("", false);
    }

    private void TrackMobility(HashSet<string> observed, HashSet<string> previous, DateTimeOffset now)
    {
        var mobility = Data.Mobility;
        var anchors = observed.Where(key => !IsMobile(key)).ToHashSet(StringComparer.Ordinal);
        var context = mobility.Contexts.Select(item => (item, score: Jaccard(anchors, item.Anchors)))
            .Where(pair => pair.score >= 0.3).OrderByDescending(pair => pair.score).Select(pair => pair.item).FirstOrDefault();
        if (context is null) mobility.Contexts.Add(context = new() { Id = NewId(), Anchors = [.. anchors] });
        else foreach (var anchor in anchors) if (!context.Anchors.Contains(anchor)) context.Anchors.Add(anchor);
        if (!_sessionOpen || !ReferenceEquals(context, _context))
        {
            var unrelated = _sessionOpen && _context is not null && Jaccard(_context.Anchors, context.Anchors) < 0.3;
            mobility.Session++;
            (context.Sessions, context.LastSession, context.LastSessionStarted) = (context.Sessions + 1, mobility.Session, now);
            _sessionKeys = new(StringComparer.Ordinal);
            foreach (var key in observed.Where(previous.Contains))
                if (unrelated && mobility.AccessPoints.TryGetValue(key, out var evidence)) evidence.UnrelatedContextChanges++;
            (_context, _sessionOpen) = (context, true);
        }
        foreach (var key in observed.Where(_sessionKeys.Add))
        {
            if (!mobility.AccessPoints.TryGetValue(key, out var evidence)) mobility.AccessPoints[key] = evidence = new();
            (evidence.PresentSessions, evidence.LastSession) = (evidence.PresentSessions + 1, mobility.Session);
            if (!evidence.Contexts.TryGetValue(context.Id, out var seen)) evidence.Contexts[context.Id] = seen = new();
            (seen.Sessions, seen.LastSeen) = (seen.Sessions + 1, now);
        }
    }

    private void Learn(ObservationLocation place, DateTimeOffset now)
    {
        foreach (var key in _observed.Where(key => !IsMobile(key) && !place.Fingerprint.Contains(key))) place.Fingerprint.Add(key);
        place.LastRecognized = now;
    }

    private void SetCurrent(string id, bool manual)
    {
        if (CurrentId != id) VisitId = NewId();
        (CurrentId, CurrentIsManual) = (id, manual);
    }

    private ObservationLocation? Find(string? id) => id is { Length: > 0 } ? Data.Locations.FirstOrDefault(place => place.Id == id) : null;

    private ObservationLocation Require(string? id)
        => Find(id) ?? throw new ArgumentException("Select a saved place first.");

    private string CheckName(string name, string? id)
    {
        var trimmed = (name ?? "").Trim();
        if (trimmed.Length == 0) throw new ArgumentException("Enter a name for this place.");
        if (Data.Locations.Any(place => place.Id != id && string.Equals(place.Name, trimmed, StringComparison.CurrentCultureIgnoreCase)))
            throw new ArgumentException("A place with this name already exists.");
        return trimmed;
    }

    private static double Jaccard(IReadOnlyCollection<string> first, IReadOnlyCollection<string> second)
    {
        if (first.Count == 0 && second.Count == 0) return 1;
        var shared = first.Count(second.Contains);
        return shared / (double)(first.Count + second.Count - shared);
    }

    /// <summary>Lower end of the 95% Wilson score interval for successes out of trials.</summary>
    private static double Wilson(int successes, int trials)
    {
        if (trials == 0) return 0;
        const double z = 1.96;
        double p = successes / (double)trials, z2 = z * z;
        return Math.Max(0, (p + z2 / (2 * trials) - z * Math.Sqrt((p * (1 - p) + z2 / (4 * trials)) / trials)) / (1 + z2 / trials));
    }

    private static string NewId() => Guid.NewGuid().ToString("N");
}
