/*
 * Builds and caches display rows for activity log entries. Rows sit in a ConditionalWeakTable
 * keyed by entry and wrapped in weak references, so the cache keeps neither entries nor rows
 * alive. PrepareAsync returns one row per entry, in order. It reuses rows already on screen by
 * their Source, measures UTF-8 byte counts for the remaining entries on a pool thread, and gets
 * the rest from GetOrCreate, yielding to the UI about every 4 ms. All rows share three brushes,
 * and SetTheme recolours the normal brush in place so existing rows follow the theme.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

/// <summary>Caches display rows per log entry and reuses unchanged source rows.</summary>
internal sealed class ActivityLogRowCache
{
    /// <summary>
    /// The table holds the key weakly and the row only through a WeakReference, so either can be
    /// collected, after which TryGetValue reports a miss.
    /// </summary>
    private readonly ConditionalWeakTable<ActivityLogEntry, WeakReference<ActivityLogDisplayItem>> _rows = new();
    private readonly SolidColorBrush _normal = new(Colors.Black);
    private readonly SolidColorBrush _appeared = new(Colors.ForestGreen);
    private readonly SolidColorBrush _disappeared = new(Colors.Firebrick);
    private bool _darkTheme;

    /// <summary>
    /// Returns false both for entries never cached and for entries whose row has been collected.
    /// </summary>
    internal bool TryGetValue(ActivityLogEntry entry, out ActivityLogDisplayItem? row)
    {
        row = null;
        return _rows.TryGetValue(entry, out var reference) && reference.TryGetTarget(out row);
    }

    internal async Task<IReadOnlyList<ActivityLogDisplayItem>> PrepareAsync(
        IReadOnlyList<ActivityLogEntry> entries,
        IEnumerable<ActivityLogDisplayItem> currentRows,
        ElementTheme theme,
        IReadOnlyDictionary<ActivityLogEntry, ActivityLogDeviceMention[]> mentions,
        Func<Task> yieldUi,
        System.Threading.CancellationToken token)
    {
        var budget = Stopwatch.StartNew();
        // Checks cancellation on every call but awaits yieldUi only after 4 ms of work have built
        // up, then checks again and restarts the timer; cancellation surfaces as
        // OperationCanceledException.
        async Task MaybeYield()
        {
            token.ThrowIfCancellationRequested();
            if (budget.ElapsedMilliseconds < 4) return;
            await yieldUi();
            token.ThrowIfCancellationRequested();
            budget.Restart();
        }

        // When two current rows share a Source, the later one wins; rows without a Source are not
        // reused.
        var retained = new Dictionary<ActivityLogEntry, ActivityLogDisplayItem>();
        foreach (var row in currentRows)
        {
            await MaybeYield();
            if (row.Source is { } source) retained[source] = row;
        }

        // Only entries with no reusable or cached row are measured here, off the UI thread. A row
        // that was cached at this point but collected before the loop below gets no entry here, so
        // GetOrCreate measures its text itself.
        var bytes = await Task.Run(() => entries
            .Where(entry => !retained.ContainsKey(entry) && !TryGetValue(entry, out _))
            .ToDictionary(entry => entry, entry => Encoding.UTF8.GetByteCount(ActivityLogText.Format(entry))), token);

        SetTheme(theme);
        var result = new List<ActivityLogDisplayItem>(entries.Count);
        foreach (var entry in entries)
        {
            await MaybeYield();
            result.Add(retained.TryGetValue(entry, out var item)
                ? item
                : GetOrCreate(
                    entry,
                    theme,
                    mentions: mentions.TryGetValue(entry, out var entryMentions) ? entryMentions : null,
                    preparedBytes: bytes.TryGetValue(entry, out var preparedBytes) ? preparedBytes : null));
        }

        return result;
    }

    /// <summary>
    /// Only Dark counts as dark, so Light and Default both use black text; the appeared and
    /// disappeared brushes keep their colours.
    /// </summary>
    internal void SetTheme(ElementTheme theme)
    {
        var dark = theme == ElementTheme.Dark;
        if (_darkTheme == dark) return;
        _darkTheme = dark;
        _normal.Color = dark ? Colors.White : Colors.Black;
    }

    /// <summary>
    /// A cached row is returned as it is, ignoring the prepared text, mentions and byte count.
    /// </summary>
    internal ActivityLogDisplayItem GetOrCreate(ActivityLogEntry entry, ElementTheme theme,
        string? preparedText = null, IEnumerable<ActivityLogDeviceMention>? mentions = null, int? preparedBytes = null)
    {
        SetTheme(theme);
        if (TryGetValue(entry, out var cached)) return cached!;
        // The byte count comes from preparedBytes, otherwise from preparedText, otherwise from
        // freshly formatted text.
        var item = Create(entry, preparedBytes ?? Encoding.UTF8.GetByteCount(preparedText ?? ActivityLogText.Format(entry)), mentions);
        // Replace a normally collected weak target so successful rebuilds retain references again.
        if (_rows.TryGetValue(entry, out var reference)) reference.SetTarget(item);
        else _rows.Add(entry, new WeakReference<ActivityLogDisplayItem>(item));
        return item;
    }

    private ActivityLogDisplayItem Create(
        ActivityLogEntry entry,
        int preparedBytes,
        IEnumerable<ActivityLogDeviceMention>? mentions)
    {
        // Program entries get the normal brush and an empty network key and address.
        if (ActivityLogEventAnalyzer.IsProgramEntry(entry)) return new ActivityLogDisplayItem(entry, preparedBytes, _normal, "", "");

        var networkKey = ActivityLogEventAnalyzer.GetNetworkKey(entry.HotspotName);
        var address = entry.HotspotAddress ?? "";
        // A missing network key or address is filled from the first mention only, and values
        // already present are kept. The given mentions are used when supplied; otherwise they are
        // extracted from the entry.
        if (networkKey.Length == 0 || string.IsNullOrWhiteSpace(address))
        {
            var mention = (mentions ?? ActivityLogEventAnalyzer.ExtractMentions(entry)).FirstOrDefault();
            if (mention is not null)
            {
                if (networkKey.Length == 0) networkKey = ActivityLogEventAnalyzer.GetNetworkKey(mention.Name);
                if (string.IsNullOrWhiteSpace(address)) address = mention.Address;
            }
        }

        // Appeared and disappeared activities get the green and red brushes; every other activity
        // uses the theme-dependent normal brush.
        var brush = ActivityLogEventAnalyzer.GetActivity(entry) switch
        {
            ActivityLogDeviceActivity.Appeared => _appeared,
            ActivityLogDeviceActivity.Disappeared => _disappeared,
            _ => _normal
        };

        return new ActivityLogDisplayItem(entry, preparedBytes, brush, networkKey, address);
    }
}
