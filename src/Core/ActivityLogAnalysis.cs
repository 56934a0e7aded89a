using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace HotspotObserver;

/// <summary>How the activity log device pane groups entries.</summary>
public enum ActivityLogGroupKind
{
    Program,
    Place,
    NetworkName,
    ShortDeviceId,
}

/// <summary>A network or device an entry is about.</summary>
public sealed record ActivityLogDeviceMention(WirelessDeviceKind Kind, string Name, string Address);

/// <summary>Reads what an entry is about from its fields and, for session messages, its text.</summary>
internal static class ActivityLogEventAnalyzer
{
    private const string Separator = " · ";

    internal static ActivityLogDeviceMention[] ExtractMentions(ActivityLogEntry entry)
    {
        if (entry.Kind is { } kind && !string.IsNullOrEmpty(entry.HotspotName))
            return [new(kind, entry.HotspotName, entry.HotspotAddress ?? "")];
        // Session messages about one network start with its display name, e.g. "Wi-Fi: Home · Volatile: …".
        var separator = entry.Message.IndexOf(Separator, StringComparison.Ordinal);
        return separator > 0 && WirelessDeviceIdentity.IsNetworkDisplayName(entry.Message)
            ? [new(WirelessDeviceKind.WiFiNetwork, entry.Message[..separator], "")]
            : [];
    }

    /// <summary>The recorded activity; entries without one are read from their text.</summary>
    internal static ActivityLogDeviceActivity GetActivity(ActivityLogEntry entry)
        => entry.Activity is { } activity and not ActivityLogDeviceActivity.Unknown ? activity
            : entry.Message.Contains(" disappeared.", StringComparison.Ordinal) ? ActivityLogDeviceActivity.Disappeared
            : entry.Message.Contains(" appeared.", StringComparison.Ordinal) ? ActivityLogDeviceActivity.Appeared
            : entry.Activity ?? ActivityLogDeviceActivity.Unknown;

    /// <summary>The network name of a Wi-Fi display name, else "".</summary>
    internal static string GetNetworkKey(string? name) => WirelessDeviceIdentity.TryGetNetworkNameKey(name, out var key) ? key : "";

    /// <summary>Entries about the program itself (start, scans, tools) rather than a network or device.</summary>
    internal static bool IsProgramEntry(ActivityLogEntry entry) => ExtractMentions(entry).Length == 0;

    /// <summary>
    /// Whether the notification options pick a "Online/Observed category changed: a → b" entry: any change
    /// of a network or a device, or the item becoming or ceasing to be "reliable".
    /// </summary>
    internal static bool IsNotifiedCategoryChange(ActivityLogEntry entry, Linux.AppSettings settings)
    {
        var online = entry.Message.StartsWith("Online category changed: ", StringComparison.Ordinal);
        if (!online && !entry.Message.StartsWith("Observed category changed: ", StringComparison.Ordinal)) return false;
        var change = entry.Message[(entry.Message.IndexOf(": ", StringComparison.Ordinal) + 2)..].Split(" → ");
        var network = entry.Kind == WirelessDeviceKind.WiFiNetwork;
        return (online ? network ? settings.NotifyNetworkOnlineCategoryChanged : settings.NotifyDeviceOnlineCategoryChanged
                       : network ? settings.NotifyNetworkObservedCategoryChanged : settings.NotifyDeviceObservedCategoryChanged)
               || (change[^1] == "reliable" && (online ? settings.NotifyOnlineReliableCategoryMemberAdded : settings.NotifyObservedReliableMemberAdded))
               || (change[0] == "reliable" && (online ? settings.NotifyOnlineReliableCategoryMemberRemoved : settings.NotifyObservedReliableMemberRemoved));
    }
}

/// <summary>Text of log entries for export, copy and display.</summary>
internal static class ActivityLogText
{
    /// <summary>Culture-independent line: ISO time, place when known, message.</summary>
    internal static string Format(ActivityLogEntry entry)
        => entry.Timestamp.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture)
           + (string.IsNullOrEmpty(entry.LocationName) ? "" : " [" + entry.LocationName + "]")
           + " " + entry.Message;

    /// <summary>What a desktop notification of an entry says: the network or device, then the line.</summary>
    internal static string FormatForNotification(ActivityLogEntry entry) => $"{entry.HotspotName} ({entry.HotspotAddress})\n{FormatForDisplay(entry)}";

    /// <summary>Line in local time and the current language.</summary>
    internal static string FormatForDisplay(ActivityLogEntry entry)
        => entry.Timestamp.ToLocalTime().ToString("G", CultureInfo.CurrentCulture)
           + (string.IsNullOrEmpty(entry.LocationName) ? "" : " [" + entry.LocationName + "]")
           + " " + Localization.Display(entry.Message);

    /// <summary>Completes an entry read from a file written before entries carried their activity.</summary>
    internal static void PrepareRead(ActivityLogEntry entry) => entry.Activity ??= ActivityLogEventAnalyzer.GetActivity(entry);
}

/// <summary>One group of the device pane. RelatedIds: the addresses seen under a network name, or the network names of a device.</summary>
internal sealed record ActivityLogGroupSummary(
    ActivityLogGroupKind Kind, string Key, string Name, string Address, int EntryCount, int AppearanceCount,
    int DisappearanceCount, DateTimeOffset LastMentioned, TimeSpan? AveragePresence,
    IReadOnlyList<string> RelatedIds, string TechnicalDetails);

/// <summary>
/// Groups of the activity log for one grouping and time range (From inclusive, To exclusive),
/// rebuilt only when the log revision or the inclusion policy changed. MaximumGroups 0 keeps all
/// groups, else the most recently mentioned ones.
/// </summary>
internal sealed class ActivityLogSummaryCache(ActivityLogGroupKind groupKind, int maximumGroups, DateTimeOffset? from, DateTimeOffset? to)
{
    private (long Revision, string PolicyKey)? _key;
    private IReadOnlyList<ActivityLogGroupSummary> _groups = [];

    internal ActivityLogGroupKind GroupKind { get; } = groupKind;
    internal int MaximumGroups { get; } = maximumGroups;
    internal DateTimeOffset? From { get; } = from;
    internal DateTimeOffset? To { get; } = to;

    /// <summary>Identifies an inclusion policy: the filter mode and the set of ignored keys, in any order.</summary>
    internal static string PolicyKey(IEnumerable<string> ignoredKeys, string? mode)
    {
        var keys = string.Join("\n", ignoredKeys.Order(StringComparer.Ordinal));
        return (mode ?? "") + ":" + Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(keys)))[..16];
    }

    internal void Invalidate() => _key = null;

    internal IReadOnlyList<ActivityLogGroupSummary> Get(IReadOnlyList<ActivityLogEntry> entries, Func<ActivityLogEntry, bool> include, string policyKey, long revision)
    {
        if (_key == (revision, policyKey)) return _groups;
        _groups = Build(entries.Where(entry => (From is null || entry.Timestamp >= From) && (To is null || entry.Timestamp < To) && include(entry)));
        _key = (revision, policyKey);
        return _groups;
    }

    private IReadOnlyList<ActivityLogGroupSummary> Build(IEnumerable<ActivityLogEntry> entries)
    {
        var groups = new Dictionary<string, Group>(GroupKind == ActivityLogGroupKind.NetworkName ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
        foreach (var entry in entries)
        {
            var mentions = ActivityLogEventAnalyzer.ExtractMentions(entry);
            foreach (var (key, name, address, related) in Keys(entry, mentions))
            {
                if (!groups.TryGetValue(key, out var group)) groups[key] = group = new(key, name, address);
                group.Add(entry, related);
            }
        }
        var result = groups.Values.OrderByDescending(group => group.LastMentioned).Select(group => group.ToSummary(GroupKind));
        return [.. MaximumGroups > 0 ? result.Take(MaximumGroups) : result];
    }

    private IEnumerable<(string Key, string Name, string Address, string Related)> Keys(ActivityLogEntry entry, ActivityLogDeviceMention[] mentions)
    {
        switch (GroupKind)
        {
            case ActivityLogGroupKind.Program:
                if (mentions.Length == 0) yield return ("", "Program", "", "");
                break;
            case ActivityLogGroupKind.Place:
                yield return (entry.LocationId ?? "", string.IsNullOrEmpty(entry.LocationName) ? "Unassigned location" : entry.LocationName, "", "");
                break;
            case ActivityLogGroupKind.NetworkName:
                foreach (var mention in mentions)
                    if (ActivityLogEventAnalyzer.GetNetworkKey(mention.Name) is { Length: > 0 } network)
                        yield return (network, mention.Name, "", mention.Address);
                break;
            default:
                foreach (var mention in mentions.Where(mention => mention.Address.Length > 0))
                    yield return (mention.Address, mention.Name, mention.Address, ActivityLogEventAnalyzer.GetNetworkKey(mention.Name));
                break;
        }
    }

    private sealed class Group(string key, string name, string address)
    {
        private readonly List<string> _related = [];
        private readonly Dictionary<string, DateTimeOffset> _appeared = new(StringComparer.OrdinalIgnoreCase);
        private TimeSpan _presence;
        private int _presences, _entries, _appearances, _disappearances;
        private string _details = "";
        internal DateTimeOffset LastMentioned { get; private set; } = DateTimeOffset.MinValue;

        internal void Add(ActivityLogEntry entry, string related)
        {
            _entries++;
            if (entry.Timestamp > LastMentioned) LastMentioned = entry.Timestamp;
            if (related.Length > 0 && !_related.Contains(related)) _related.Add(related);
            if (entry.Observation?.TechnicalDetails is { Length: > 0 } details) _details = details;
            var device = entry.HotspotAddress ?? entry.HotspotName ?? "";
            switch (ActivityLogEventAnalyzer.GetActivity(entry))
            {
                case ActivityLogDeviceActivity.Appeared:
                    _appearances++;
                    _appeared[device] = entry.Timestamp;
                    break;
                case ActivityLogDeviceActivity.Disappeared:
                    _disappearances++;
                    if (_appeared.Remove(device, out var since)) { _presence += entry.Timestamp - since; _presences++; }
                    break;
            }
        }

        internal ActivityLogGroupSummary ToSummary(ActivityLogGroupKind kind) => new(kind, key, name, address, _entries, _appearances,
            _disappearances, LastMentioned, _presences == 0 ? null : _presence / _presences, [.. _related], _details);
    }
}
