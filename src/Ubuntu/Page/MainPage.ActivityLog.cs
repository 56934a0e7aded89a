using System.ComponentModel;
using HotspotObserver.Linux;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace HotspotObserver.Ubuntu;

/// <summary>Activity Log tab: entries, search, grouping pane with group cards, links, splitter.</summary>
public sealed partial class MainPage
{
    /// <summary>Entries older than this are not shown (Clear displayed log); the history itself stays.</summary>
    private DateTimeOffset _logClearedAt = DateTimeOffset.MinValue;

    private async Task RefreshActivityLogAsync(CancellationToken token)
    {
        var (include, policy) = _workspace.CaptureInclusion();
        var search = ActivityLogSearchTextBox.Text.Trim();
        var groupSearch = ActivityLogDeviceSearchTextBox.Text.Trim();
        var group = _selectedLogGroup;
        // Every input that shapes the result is part of this key, so a refresh whose key matches
        // the last one is skipped. The cleared-at ticks are included so that Clear displayed log
        // forces a rebuild even when nothing else changed.
        if (!ProjectionChanged("ActivityLog", $"{_workspace.Revision}|{policy}|{search}|{groupSearch}|{_historyGroup}|{group?.Key}|{_logClearedAt.Ticks}")) return;
        var all = _workspace.History.Snapshot();
        // The group cards are built from the whole snapshot through the per-grouping cache. They
        // ignore the cleared-at cut-off and the entry search; only the group search below narrows
        // them.
        var summaries = _observedSummaryCaches[(int)_historyGroup].Get(all, include, policy, _workspace.Revision);
        ApplyGroups(summaries, all.Length, groupSearch);
        // Filtering and mention extraction run on the thread pool. The search texts and the
        // selected group are read into locals beforehand, so the lambda does not read the text
        // boxes.
        var prepared = await Task.Run(() =>
        {
            // The entry search matches the formatted line or the hotspot name with a culture-aware
            // comparison, and the hotspot address ordinally. Both ignore case, and a null name or
            // address counts as empty.
            var entries = all.Where(entry => entry.Timestamp >= _logClearedAt && include(entry)
                    && (search.Length == 0 || ActivityLogText.Format(entry).Contains(search, StringComparison.CurrentCultureIgnoreCase)
                        || (entry.HotspotName ?? "").Contains(search, StringComparison.CurrentCultureIgnoreCase)
                        || (entry.HotspotAddress ?? "").Contains(search, StringComparison.OrdinalIgnoreCase)))
                .Select(entry => (Entry: entry, Mentions: ActivityLogEventAnalyzer.ExtractMentions(entry)))
                .Where(item => group is null || InGroup(item.Entry, item.Mentions, group)).ToArray();
            // ToDictionary throws on a duplicate key, so an entry may appear only once in the
            // filtered set under its own equality.
            return (Entries: entries.Select(item => item.Entry).ToArray(),
                Mentions: (IReadOnlyDictionary<ActivityLogEntry, ActivityLogDeviceMention[]>)entries.ToDictionary(item => item.Entry, item => item.Mentions));
        }, token);
        var rows = await _activityLogRows.PrepareAsync(prepared.Entries, _desktopEvents, ActualTheme, prepared.Mentions, YieldAsync, token);
        // This must be read before Replace. The list jumps to the newest row only when it was
        // empty before this refresh; otherwise the user's scroll position is kept.
        var atEnd = _desktopEvents.Count == 0 || ActivityLogList.Items.Count == 0;
        Replace(_desktopEvents, rows.ToList());
        if (atEnd && _desktopEvents.Count > 0) ActivityLogList.ScrollIntoView(_desktopEvents[^1]);
    }

    /// <summary>
    /// A Program group holds the entries that mention no device. A Place group compares the
    /// location ID, with null as empty. A NetworkName group compares the normalised network key,
    /// and every other kind compares a device address ignoring case.
    /// </summary>
    private static bool InGroup(ActivityLogEntry entry, ActivityLogDeviceMention[] mentions, ActivityLogDeviceItem group) => group.GroupKind switch
    {
        ActivityLogGroupKind.Program => mentions.Length == 0,
        ActivityLogGroupKind.Place => (entry.LocationId ?? "") == group.Key,
        ActivityLogGroupKind.NetworkName => mentions.Any(mention => ActivityLogEventAnalyzer.GetNetworkKey(mention.Name) == group.Key),
        _ => mentions.Any(mention => string.Equals(mention.Address, group.Key, StringComparison.OrdinalIgnoreCase)),
    };

    /// <summary>The group cards: a first card for the whole grouping, then one per group, reusing unchanged cards.</summary>
    private void ApplyGroups(IReadOnlyList<ActivityLogGroupSummary> summaries, int total, string search)
    {
        _applyingPresentation = true;
        try
        {
            // The first card counts the whole history, not the filtered entries. Its
            // last-mentioned time is the latest over all groups, or MinValue when there are none.
            var next = new List<ActivityLogDeviceItem>
            {
                new("All entries", "", total, summaries.Select(s => s.LastMentioned).DefaultIfEmpty(DateTimeOffset.MinValue).Max(),
                    showsAllDevices: true, groupKind: _historyGroup)
            };
            foreach (var summary in summaries)
            {
                // The group search keeps a card if its name or key contains the text. The first
                // card is always kept.
                if (search.Length > 0 && !summary.Name.Contains(search, StringComparison.CurrentCultureIgnoreCase)
                    && !summary.Key.Contains(search, StringComparison.CurrentCultureIgnoreCase)) continue;
                var network = summary.Kind == ActivityLogGroupKind.NetworkName;
                // Stored preferences are looked up by name for networks and by address for
                // ShortDeviceId. The other kinds get nulls, so they show as New, "offline", not
                // important and not ignored.
                var preference = network ? _workspace.NetworkPreference(summary.Name) : null;
                var device = summary.Kind == ActivityLogGroupKind.ShortDeviceId ? _workspace.DeviceProfile(summary.Address) : null;
                // Related-ID kind: WiFiNetwork = a network name, any other = a device ID (see KeyDisplay).
                var related = summary.RelatedIds.Select(id => new ActivityLogRelatedIdItem(network ? WirelessDeviceKind.Bluetooth : WirelessDeviceKind.WiFiNetwork, id)).ToArray();
                var item = new ActivityLogDeviceItem(summary.Name, summary.Address, summary.EntryCount, summary.LastMentioned,
                    summary.AveragePresence,
                    Enum.TryParse<DeviceCategory>(preference?.OnlineCategory ?? device?.OnlineCategory, true, out var category) ? category : DeviceCategory.New,
                    preference?.OnlineCategory ?? device?.OnlineCategory ?? "offline",
                    preference?.Important ?? device?.Important ?? false, preference?.Ignored ?? device?.Ignored ?? false,
                    summary.AppearanceCount, summary.DisappearanceCount, false, summary.Key, summary.Kind,
                    string.Join(", ", summary.RelatedIds), related) { TechnicalDetails = summary.TechnicalDetails };
                // Cards are matched by kind, key and the whole-grouping flag, never by instance.
                var existing = _desktopGroups.FirstOrDefault(old => old.GroupKind == item.GroupKind && old.Key == item.Key && old.ShowsAllDevices == item.ShowsAllDevices);
                // An unchanged card keeps its existing instance, so the list keeps its container
                // and selection instead of rebuilding the row.
                next.Add(existing is not null && existing.HasSameDisplay(item) ? existing : item);
            }
            // The first card is reused on the same terms, but only when it belongs to the current
            // grouping.
            if (_desktopGroups.FirstOrDefault(old => old.ShowsAllDevices && old.GroupKind == _historyGroup) is { } all && all.HasSameDisplay(next[0])) next[0] = all;
            Replace(_desktopGroups, next);
            // This is tracked after Replace, so it covers exactly the cards now in the collection.
            _groupSubscriptions.Track(_desktopGroups);
            // This runs while _applyingPresentation is set, so OnActivityLogDeviceSelectionChanged
            // ignores it. With no group selected, the first card is chosen.
            ActivityLogDevicesList.SelectedItem = _selectedLogGroup is { } selected
                ? _desktopGroups.FirstOrDefault(item => item.GroupKind == selected.GroupKind && item.Key == selected.Key && !item.ShowsAllDevices)
                : _desktopGroups.FirstOrDefault();
        }
        finally { _applyingPresentation = false; }
    }

    /// <summary>Important / Ignored on a group card are saved as the network's or device's stored preference.</summary>
    private void GroupPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes raised while the cards are rebuilt are ignored, and so is the whole-grouping
        // card, which has no stored profile.
        if (_applyingPresentation || sender is not ActivityLogDeviceItem group || group.ShowsAllDevices
            || e.PropertyName is not (nameof(ActivityLogDeviceItem.Important) or nameof(ActivityLogDeviceItem.Ignored))) return;
        // Network groups are stored as WiFiNetwork under their key. Every other kind is stored as
        // Bluetooth under the card's address.
        var (kind, key) = group.GroupKind == ActivityLogGroupKind.NetworkName
            ? (WirelessDeviceKind.WiFiNetwork, group.Key)
            : (WirelessDeviceKind.Bluetooth, group.Address);
        // The current annotation is read and passed back, so saving the flags leaves it unchanged.
        _workspace.SetStoredProfile(kind, key, group.Name, _workspace.StoredAnnotation(kind, key), group.Important, group.Ignored);
        // Clearing the remembered keys means the next refresh rebuilds every projection even
        // though the workspace revision is unchanged.
        _projectionKeys.Clear();
        GuardAsync(async () => { await SaveAsync(); await RefreshViewAsync(); });
    }

    /// <summary>Shows the log narrowed to one network key or device address.</summary>
    private void ShowLog(string key)
    {
        Navigate("ActivityLog");
        // Setting the text raises TextChanged, and that handler starts the refresh.
        ActivityLogSearchTextBox.Text = key;
    }

    private void OnActivityLogSearchTextChanged(object sender, TextChangedEventArgs e) => GuardAsync(RefreshViewAsync);
    /// <summary>
    /// Clearing raises TextChanged, which refreshes the log; the same holds for the group search
    /// below.
    /// </summary>
    private void OnClearActivityLogSearchClicked(object sender, RoutedEventArgs e) => ActivityLogSearchTextBox.Text = "";
    private void OnActivityLogDeviceSearchTextChanged(object sender, TextChangedEventArgs e) => GuardAsync(RefreshViewAsync);
    private void OnClearActivityLogDeviceSearchClicked(object sender, RoutedEventArgs e) => ActivityLogDeviceSearchTextBox.Text = "";

    private void OnClearDisplayedActivityLogClicked(object sender, RoutedEventArgs e)
    {
        // DateTimeOffset compares instants, so entry timestamps in any offset are cut off
        // correctly. Only the view is narrowed; the history is left as it is.
        _logClearedAt = DateTimeOffset.UtcNow;
        GuardAsync(RefreshViewAsync);
    }

    private void OnScrollActivityLogToLatestClicked(object sender, RoutedEventArgs e)
    {
        if (_desktopEvents.Count > 0) ActivityLogList.ScrollIntoView(_desktopEvents[^1]);
    }

    private void OnActivityLogGroupingTabSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The Tag holds the grouping kind. Selecting the current kind again does nothing.
        if (ActivityLogGroupingTabs.SelectedItem is not TabViewItem { Tag: ActivityLogGroupKind kind } || kind == _historyGroup) return;
        _historyGroup = kind;
        // A selected group's key only has meaning within its own grouping, so switching groupings
        // drops the selection.
        _selectedLogGroup = null;
        GuardAsync(RefreshViewAsync);
    }

    private void OnActivityLogDeviceSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_applyingPresentation) return;
        var selected = ActivityLogDevicesList.SelectedItem as ActivityLogDeviceItem;
        // Choosing the whole-grouping card means no group filter.
        _selectedLogGroup = selected is { ShowsAllDevices: false } ? selected : null;
        GuardAsync(RefreshViewAsync);
    }

    // Entry links (sender.Tag is the ActivityLogDisplayItem).
    private void OnActivityLogEntryNetworkProfileClicked(object sender, RoutedEventArgs e) { if (Entry(sender) is { } item) _ = ShowProfileAsync(WirelessDeviceKind.WiFiNetwork, item.NetworkKey); }
    private void OnActivityLogEntryNetworkLogClicked(object sender, RoutedEventArgs e) { if (Entry(sender) is { } item) ShowLog(item.NetworkKey); }
    private void OnReobserveActivityLogEntryNetworkClicked(object sender, RoutedEventArgs e) => Reobserve(sender, byName: true);
    private void OnActivityLogEntryDeviceProfileClicked(object sender, RoutedEventArgs e) => ShowDeviceProfile(sender);
    private void OnActivityLogEntryDeviceLogClicked(object sender, RoutedEventArgs e) { if (Entry(sender) is { } item) ShowLog(item.DeviceAddress); }
    private void OnReobserveActivityLogEntryDeviceClicked(object sender, RoutedEventArgs e) => Reobserve(sender, byName: false);

    /// <summary>
    /// The Tag is preferred, and the DataContext is used when no Tag is set.
    /// </summary>
    private static ActivityLogDisplayItem? Entry(object sender)
        => sender is FrameworkElement element ? (element.Tag ?? element.DataContext) as ActivityLogDisplayItem : null;

    // Group card (MainPage.g.cs): Statistics button and the Profile / Log / Reobserve links.
    private void ActivityLogDeviceButton_Click(object sender, RoutedEventArgs e) => ShowStatistics(sender);
    private void NetworkProfileLink1_Click(object sender, RoutedEventArgs e) => ShowNetworkProfile(sender);
    private void NetworkProfileLink2_Click(object sender, RoutedEventArgs e) => ShowNetworkLog(sender);
    private void NetworkProfileLink3_Click(object sender, RoutedEventArgs e) => Reobserve(sender, byName: true);
    private void DeviceProfileLink1_Click(object sender, RoutedEventArgs e) => ShowDeviceProfile(sender);
    private void DeviceProfileLink2_Click(object sender, RoutedEventArgs e) => ShowDeviceLog(sender);
    private void DeviceProfileLink3_Click(object sender, RoutedEventArgs e) => Reobserve(sender, byName: false);

    // Related IDs inside a group card (sender.Tag is the ActivityLogRelatedIdItem).
    private void OnActivityLogRelatedIdProfileClicked(object sender, RoutedEventArgs e)
    {
        // A network group's related IDs are device IDs (access points), not Bluetooth devices.
        if (RelatedId(sender) is { Kind: WirelessDeviceKind.WiFiNetwork } id) _ = ShowProfileAsync(id.Kind, id.Key);
        else ShowDeviceProfile(sender);
    }

    private void OnActivityLogRelatedIdLogClicked(object sender, RoutedEventArgs e)
    {
        if (RelatedId(sender) is { } id) ShowLog(id.Key);
    }

    private void OnReobserveActivityLogRelatedIdClicked(object sender, RoutedEventArgs e)
        => Reobserve(sender, byName: RelatedId(sender)?.Kind == WirelessDeviceKind.WiFiNetwork);

    private static ActivityLogRelatedIdItem? RelatedId(object sender)
        => sender is FrameworkElement element ? (element.Tag ?? element.DataContext) as ActivityLogRelatedIdItem : null;

    // Splitter between the log and the group pane.
    private void OnActivityLogSplitterPointerEntered(object sender, PointerRoutedEventArgs e) => _component_11.Opacity = 1;

    private void OnActivityLogSplitterPointerExited(object sender, PointerRoutedEventArgs e)
    {
        if (!_draggingLogSplitter) _component_11.Opacity = 0.6;
    }

    private void OnActivityLogSplitterPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // If capture fails, the drag never starts and moves are ignored.
        _draggingLogSplitter = ActivityLogSplitter.CapturePointer(e.Pointer);
        _splitterX = e.GetCurrentPoint(ActivityLogGrid).Position.X;
        // The log width is the rest of the grid after the pane and the splitter, for example 900 -
        // 300 - 8 = 592. It is 0 when the pane has not been measured yet.
        _logWidth = ActivityLogPane.ActualWidth > 0 ? ActivityLogGrid.ActualWidth - ActivityLogPane.ActualWidth - ActivityLogSplitter.ActualWidth : 0;
        _groupsWidth = ActivityLogPane.ActualWidth;
        e.Handled = true;
    }

    private void OnActivityLogSplitterPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (!_draggingLogSplitter) return;
        var delta = e.GetCurrentPoint(ActivityLogGrid).Position.X - _splitterX;
        // Each side is clamped to 120 on its own, so the total can grow. That is harmless because
        // SetLogSplit uses the widths as star weights, not pixels.
        SetLogSplit(Math.Max(120, _logWidth + delta), Math.Max(120, _groupsWidth - delta));
        e.Handled = true;
    }

    private void OnActivityLogSplitterPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (!_draggingLogSplitter) return;
        _draggingLogSplitter = false;
        ActivityLogSplitter.ReleasePointerCapture(e.Pointer);
        _component_11.Opacity = 0.6;
        // These are star weights. With 592 and 300 the stored ratio is 592 / 892 ≈ 0.664.
        var log = ActivityLogColumn.Width.Value;
        var groups = ActivityLogDevicesColumn.Width.Value;
        // This guards the division against a zero total.
        if (log + groups > 0)
        {
            _workspace.Data.Settings.ActivityLogSplitterRatio = log / (log + groups);
            _workspace.Changed();
            GuardAsync(SaveAsync);
        }
        e.Handled = true;
    }

    private void SetLogSplit(double log, double groups)
    {
        // Star units keep the split proportional when the window resizes.
        ActivityLogColumn.Width = new GridLength(log, GridUnitType.Star);
        ActivityLogDevicesColumn.Width = new GridLength(groups, GridUnitType.Star);
    }
}
