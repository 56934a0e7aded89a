using System.ComponentModel;
using HotspotObserver.Linux;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace HotspotObserver.Ubuntu;

/// <summary>Main tab switching, the Profiles, Recommendations and My networks tabs, and Export / Copy of the tables.</summary>
public sealed partial class MainPage
{
    /// <summary>
    /// Only tab items carrying a string Tag switch views. A cleared selection or any other item
    /// leaves the current view and _selected as they were.
    /// </summary>
    private void OnMainTabSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (MainTabs.SelectedItem is not TabViewItem { Tag: string name }) return;
        // _selected is set before the refresh, because RefreshViewAsync and F5 both go by it.
        _selected = name;
        _tabContent.Show(MainTabs, _tabHost);
        GuardAsync(RefreshViewAsync);
    }

    private void OnMainTabKeyboardNavigationInvoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        // The Shift state is passed on to Cycle, so the same accelerator held with Shift cycles
        // the other way.
        RetainedTabContent.Cycle(MainTabs, sender.Modifiers.HasFlag(Windows.System.VirtualKeyModifiers.Shift));
        args.Handled = true;
    }

    /// <summary>F5: the visible tab reads its data again; on Visible Hotspots that is a scan, on About an update check.</summary>
    private void OnRefreshCurrentTabInvoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        args.Handled = true;
        // Forgetting every projection key makes the refresh below rebuild the view even when no
        // revision has changed.
        _projectionKeys.Clear();
        GuardAsync(_selected switch { "Observed" => () => _scans.Request(false), "About" => CheckUpdateAsync, _ => RefreshViewAsync });
    }

    // Profiles.

    private async Task RefreshProfilesAsync(CancellationToken token)
    {
        // Index 2 is the places sub-tab, which shows PlacesPanel instead of the profile list, so
        // the list is not rebuilt there.
        if (ProfilesTabs.SelectedIndex == 2) return;
        // Copied once so the load and the apply below use the same kind, even if the sub-tab
        // changes during the awaits.
        var kind = _profileKind;
        // The key uses the untrimmed search text, so adding or removing a trailing space also
        // re-applies the list.
        if (!ProjectionChanged("Profiles", $"{_workspace.ProfileRevision}|{kind}|{ProfileSearchTextBox.Text}")) return;
        var records = await _workspace.StoredProfilesAsync(kind, token);
        await _profilePresenter.ApplyAsync(records, kind, ProfileSearchTextBox.Text.Trim(), YieldAsync,
            () => UiDispatcher.YieldForLayoutAsync(DispatcherQueue), () => _regions["Profiles"].BeginRefresh(),
            _profileSubscriptions.Register, _profileSubscriptions.Unregister, token);
        // Selection is restored after ApplyAsync, because the rows it selects must exist first.
        await _profilePresenter.RestoreSelectionAsync(kind, null, token);
    }

    /// <summary>Opens the Profiles tab on one network (key = network name) or device (key = address).</summary>
    private async Task ShowProfileAsync(WirelessDeviceKind kind, string key) => await GuardAsync(async () =>
    {
        _profileKind = kind;
        // Index 0 is Wi-Fi and 1 is Bluetooth. Any kind that is not Wi-Fi opens the Bluetooth
        // sub-tab.
        ProfilesTabs.SelectedIndex = kind == WirelessDeviceKind.WiFiNetwork ? 0 : 1;
        // Clearing the search keeps the requested item from being filtered out of the list.
        ProfileSearchTextBox.Text = "";
        Navigate("Profiles");
        await RefreshViewAsync();
        // This runs after the refresh, so the row for key is already in the list when it is
        // selected.
        await _profilePresenter.RestoreSelectionAsync(kind, key, _lifetime.Token);
    });

    private void OnProfilesTabSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var places = ProfilesTabs.SelectedIndex == 2;
        PlacesPanel.Visibility = _locationBar!.Visibility = places ? Visibility.Visible : Visibility.Collapsed;
        ProfileItemsHost.Visibility = ProfileTransferActions.Visibility = ProfileSearchHost.Visibility = places ? Visibility.Collapsed : Visibility.Visible;
        if (!places) _profileKind = ProfilesTabs.SelectedIndex == 1 ? WirelessDeviceKind.Bluetooth : WirelessDeviceKind.WiFiNetwork;
        // _ready keeps selection changes made while the page is still being built from starting a
        // refresh.
        if (_ready) GuardAsync(RefreshViewAsync);
    }

    private void OnProfilesSelectionChanged(object sender, SelectionChangedEventArgs e) => _profilePresenter.SelectionChanged();
    private void OnProfileSearchTextChanged(object sender, TextChangedEventArgs e) => GuardAsync(RefreshViewAsync);
    private void OnClearProfileSearchClicked(object sender, RoutedEventArgs e) => ProfileSearchTextBox.Text = "";
    private void OnProfileProfileClicked(object sender, RoutedEventArgs e) => ShowNetworkProfile(sender);
    private void OnProfileLogClicked(object sender, RoutedEventArgs e) => ShowNetworkLog(sender);
    private void OnReobserveProfileLinkClicked(object sender, RoutedEventArgs e) => Reobserve(sender, byName: true);
    private void OnProfileAddressProfileClicked(object sender, RoutedEventArgs e) => ShowDeviceProfile(sender);
    private void OnProfileAddressLogClicked(object sender, RoutedEventArgs e) => ShowDeviceLog(sender);
    private void OnReobserveProfileAddressClicked(object sender, RoutedEventArgs e) => Reobserve(sender, byName: false);
    private void OnViewItemStatisticsClicked(object sender, RoutedEventArgs e) => ShowStatistics(sender);
    private async void OnDeleteProfileClicked(object sender, RoutedEventArgs e) => await GuardAsync(() => OnMethodDeleteClickAsync(sender));

    /// <summary>Annotation, Important and Ignored edited on a profile are stored; values the presenter writes are not.</summary>
    private void ProfilePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Writes made by the presenter while IsApplying are not user edits and are not stored.
        // Properties other than the three edited ones are not stored either.
        if (_profilePresenter.IsApplying || sender is not ProfileItem item
            || e.PropertyName is not (nameof(ProfileItem.Annotation) or nameof(ProfileItem.Important) or nameof(ProfileItem.Ignored))) return;
        _workspace.SetStoredProfile(item.Kind, item.Key, item.Name, item.Annotation, item.Important, item.Ignored);
        // Visible Hotspots shows Important from the stored profiles, so its projection is dropped
        // and rebuilt on the next refresh.
        _projectionKeys.Remove("Observed");
        GuardAsync(SaveAsync);
    }

    // Recommendations and My networks.

    private async Task RefreshRecommendationsAsync(CancellationToken token)
    {
        var mode = _workspace.Data.Settings.WiFiRatingWeightMode;
        if (!ProjectionChanged("Recommendations", $"{_workspace.Revision}|{mode}")) return;
        var observations = _workspace.Visible.Where(item => item.Kind == WirelessDeviceKind.WiFiNetwork)
            .Select(item => new RecommendationObservation(item.Name, item.Address, item.Timestamp, item.SignalDbm, item.TechnicalDetails)).ToArray();
        // The profiles, history and sessions are snapshotted here, before Task.Run, so the
        // background build works on copies taken now.
        var profiles = _workspace.SnapshotAnalysisProfiles();
        var history = _workspace.History.Snapshot();
        var sessions = _workspace.SnapshotConnections();
        using var refresh = _recommendations!.BeginRefresh();
        try
        {
            // _lastRecommendations is also read by RefreshVisibleAsync to fill the rating column
            // of Wi-Fi rows.
            _lastRecommendations = await Task.Run(() => NetworkRecommendations.Build(profiles, observations, history, DateTimeOffset.UtcNow, token, sessions, mode), token);
            _recommendations.SetWeightMode(mode);
            await _recommendations.ApplyAsync(_lastRecommendations, YieldAsync, token);
        }
        catch (Exception error) when (error is not OperationCanceledException)
        {
            // Dropping the pending key means a failed build is not counted as the shown
            // projection, so the next refresh tries again. A cancellation is not caught here and
            // propagates.
            _pendingProjectionKeys.Remove("Recommendations");
            _recommendations.ShowError(error);
        }
    }

    private Task RefreshMyNetworksAsync(CancellationToken token)
    {
        var scope = _workspace.Locations.SelectedScope;
        if (!ProjectionChanged("MyNetworks", $"{_workspace.Revision}|{scope}")) return Task.CompletedTask;
        using var refresh = _myNetworks!.BeginRefresh();
        try { _myNetworks.Apply(_workspace.SnapshotConnections(), scope); }
        catch (Exception error)
        {
            // As with Recommendations, a failed Apply leaves no pending key, so the next refresh
            // retries.
            _pendingProjectionKeys.Remove("MyNetworks");
            _myNetworks.ShowError(error);
        }
        return Task.CompletedTask;
    }

    // Export and Copy: the sender is the DataTransferActions under a table.

    private async void OnExportTableClicked(object sender, RoutedEventArgs e) => await GuardAsync(() => ExportTableAsync(sender));

    private async Task ExportTableAsync(object sender)
    {
        var (name, rows) = TableOf(sender);
        using var busy = _busy.Begin();
        // The file name is the table name plus .tsv, for example "profiles.tsv".
        var path = await DataTransferActions.SaveTextAsync(name + ".tsv", DataTransferActions.FormatTable(rows));
        // Nothing is logged when no path comes back. The header row is not counted: a header plus
        // 12 rows logs "12 rows".
        if (path is not null) _workspace.Log($"Exported {rows.Count - 1} rows to {path}.", DateTimeOffset.UtcNow);
    }

    private void OnCopyTableClicked(object sender, RoutedEventArgs e)
    {
        // Copy is synchronous, so its failures go to the status line rather than through
        // GuardAsync.
        try { DataTransferActions.CopyText(DataTransferActions.FormatTable(TableOf(sender).Rows)); }
        catch (Exception error) { ReportStatus(error); }
    }

    /// <summary>The rows a table shows, with a header row first.</summary>
    private (string Name, List<IReadOnlyList<string>> Rows) TableOf(object sender)
    {
        var rows = new List<IReadOnlyList<string>>();
        // The sender is matched by reference. Any sender that is not one of the three named
        // actions exports the Visible Hotspots table.
        if (ReferenceEquals(sender, _activityLogTransferActions))
        {
            rows.Add(["Entry", "Name", "Address"]);
            rows.AddRange(_desktopEvents.Select(row => (IReadOnlyList<string>)
                [row.Source is { } entry ? ActivityLogText.Format(entry) : row.Text, row.NetworkKey, row.DeviceAddress]));
            return ("activity-log", rows);
        }
        if (ReferenceEquals(sender, _activityLogGroupTransferActions))
        {
            rows.Add(["Group", "Key", "Entries", "Appearances", "Disappearances", "Last mentioned", "Related"]);
            // Groups that show all devices are left out, so only real groups are exported.
            rows.AddRange(_desktopGroups.Where(group => !group.ShowsAllDevices).Select(group => (IReadOnlyList<string>)
                [group.HeaderDisplay, group.Key, group.EntryCount.ToString(), group.AppearanceCount.ToString(),
                 group.DisappearanceCount.ToString(), group.LastMentioned.ToString("u"), group.RelatedIdsDisplay]));
            return ("activity-log-groups", rows);
        }
        if (ReferenceEquals(sender, ProfileTransferActions))
        {
            rows.Add(["Kind", "Key", "Name", "Address", "Annotation", "Important", "Ignored", "Last seen"]);
            rows.AddRange(_desktopProfiles.Select(item => (IReadOnlyList<string>)
                [item.KindDisplay, item.Key, item.Name, item.Address, item.Annotation, item.Important.ToString(), item.Ignored.ToString(), item.LastSeenDisplay]));
            return ("profiles", rows);
        }
        rows.Add(["Kind", "Name", "Address", "Signal", "Details", "Last seen"]);
        rows.AddRange(_displayedOnline.Select(row => (IReadOnlyList<string>)
            [row.Kind.ToString(), row.Name, row.Address, row.SignalDisplay, row.Services, row.LastSeen.ToString("u")]));
        return ("visible-hotspots", rows);
    }
}
