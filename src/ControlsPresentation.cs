/*
 * Builds filtered, sorted profile rows from stored records and copies freshly built values onto
 * rows that already exist. Prepare creates and filters rows through MatchesSearch, Find locates an
 * existing row by its kind-and-key identity, and the Apply overloads overwrite a target's settable
 * properties. A row already held in a list therefore keeps its instance while taking new values.
 * The desktop overloads copy field by field with no comparison.
 */
namespace HotspotObserver;

internal static class ProfilePresentation
{
    internal static List<ProfileItem> Prepare(IEnumerable<ProfileRecord> records, string search, CancellationToken token)
    {
        return records
            .Select(record =>
            {
                // Checked once per record as ToList enumerates the query, so cancellation throws
                // OperationCanceledException partway through rather than before any work starts.
                token.ThrowIfCancellationRequested();
                return new ProfileItem(
                    record.Kind,
                    record.Key,
                    record.Name,
                    record.Address,
                    record.Services,
                    record.LastSeen,
                    record.Annotation,
                    record.Important,
                    record.Ignored);
            })
            .Where(row => MatchesSearch(row, search))
            .OrderBy(row => row.Key)
            .ThenBy(row => row.Name)
            .ToList();
    }

    /// <summary>
    /// A blank search matches every row. Otherwise the raw and display forms are joined with spaces
    /// and the trimmed search is found case-insensitively, so " device: ab" matches through
    /// KeyDisplay, and a term can also span two adjacent fields.
    /// </summary>
    internal static bool MatchesSearch(ProfileItem row, string search)
        => string.IsNullOrWhiteSpace(search)
           || string.Join(
                  ' ',
                  row.Key,
                  row.KeyDisplay,
                  row.Name,
                  row.NameDisplay,
                  row.Address,
                  row.AddressDisplay,
                  row.Services,
                  row.Annotation,
                  row.LastSeenDisplay).Contains(search.Trim(), StringComparison.OrdinalIgnoreCase);

    internal static string Identity(ProfileItem row)
        => DesktopProfileProjection.Identity(row.Kind, row.Key);

    /// <summary>
    /// Returns the first row with the same identity, or null when none matches.
    /// </summary>
    internal static ProfileItem? Find(IEnumerable<ProfileItem> rows, WirelessDeviceKind kind, string key)
    {
        var identity = DesktopProfileProjection.Identity(kind, key);
        return rows.FirstOrDefault(row => Identity(row) == identity);
    }

    /// <summary>
    /// Skips all assignments when nothing differs, so no change notifications fire. Kind and Key
    /// are get-only, so the incoming row's Kind and Key are never applied.
    /// </summary>
    internal static void Apply(ProfileItem incoming, ProfileItem current)
    {
        if (incoming.HasSameValues(current))
        {
            return;
        }

        current.Name = incoming.Name;
        current.Address = incoming.Address;
        current.Services = incoming.Services;
        current.LastSeen = incoming.LastSeen;
        current.Annotation = incoming.Annotation;
        current.Important = incoming.Important;
        current.Ignored = incoming.Ignored;
    }
}

internal static class DesktopRowPresentation
{
    /// <summary>
    /// Copies every listed property unconditionally, unlike the profile overload, which first
    /// checks for equality.
    /// </summary>
    internal static void Apply(DeviceListItem source, DeviceListItem target)
    {
        target.Kind = source.Kind;
        target.RawSsid = source.RawSsid;
        target.SignalDbm = source.SignalDbm;
        target.Name = source.Name;
        target.Address = source.Address;
        target.LastSeen = source.LastSeen;
        target.Services = source.Services;
        target.AveragePresenceDuration = source.AveragePresenceDuration;
        target.OnlineDuration = source.OnlineDuration;
        target.OnlineCategoryState = source.OnlineCategoryState;
        target.ObservedCategory = source.ObservedCategory;
        target.Important = source.Important;
        target.NetworkCategoryDisplay = source.NetworkCategoryDisplay;
        target.DeviceCategoryDisplay = source.DeviceCategoryDisplay;
        target.NetworkOnlineCategory = source.NetworkOnlineCategory;
        target.NetworkObservedCategory = source.NetworkObservedCategory;
        target.DeviceOnlineCategory = source.DeviceOnlineCategory;
        target.DeviceObservedCategory = source.DeviceObservedCategory;
        target.NetworkPresenceDisplay = source.NetworkPresenceDisplay;
        target.DevicePresenceDisplay = source.DevicePresenceDisplay;
    }

    internal static void Apply(ActivityLogDeviceItem source, ActivityLogDeviceItem target)
    {
        target.Name = source.Name;
        target.EntryCount = source.EntryCount;
        target.AppearanceCount = source.AppearanceCount;
        target.DisappearanceCount = source.DisappearanceCount;
        target.LastMentioned = source.LastMentioned;
        target.AveragePresenceDuration = source.AveragePresenceDuration;
        target.OnlineCategoryState = source.OnlineCategoryState;
        target.OnlineCategory = source.OnlineCategory;
        target.RelatedIdsDisplay = source.RelatedIdsDisplay;
        target.TechnicalDetails = source.TechnicalDetails;
        // RelatedIds is not assigned; it goes through the target's ReconcileRelatedIds method,
        // after RelatedIdsDisplay has been copied.
        target.ReconcileRelatedIds(source.RelatedIds);
        target.Important = source.Important;
        target.Ignored = source.Ignored;
    }
}
