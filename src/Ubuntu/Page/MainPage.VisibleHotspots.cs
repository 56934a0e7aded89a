using HotspotObserver.Linux;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver.Ubuntu;

/// <summary>Visible Hotspots tab: the list of visible networks and devices, its filter, sort and search, and row actions.</summary>
public sealed partial class MainPage
{
    private sealed record Choice(string Label, int? Value);

    /// <summary>
    /// A null Value means no minimum. Values closer to 0 dBm are stronger, so -50 is the strictest
    /// filter.
    /// </summary>
    private static readonly Choice[] SignalFilterChoices =
        [new("any signal", null), new("≥ -50 dBm", -50), new("≥ -60 dBm", -60), new("≥ -70 dBm", -70), new("≥ -80 dBm", -80), new("≥ -90 dBm", -90)];

    /// <summary>
    /// Position 1 ("by signal") is what OnOnlineSortChanged maps to sorting by signal. It uses the
    /// index, not Value.
    /// </summary>
    private static readonly Choice[] SortChoices = [new("by name", 0), new("by signal", 1)];

    private Task RefreshVisibleAsync(CancellationToken token)
    {
        var settings = _workspace.Data.Settings;
        var now = DateTimeOffset.UtcNow;
        var search = _onlineSearch.Text.Trim();
        var rows = new List<DeviceListItem>();
        foreach (var item in _workspace.Visible)
        {
            if (_workspace.ShouldSkip(item.Name, item.Address)) continue;
            // A radio whose scanning is turned off shows no rows from earlier scans.
            if (!(item.Kind == WirelessDeviceKind.WiFiNetwork ? settings.ScanWiFi : settings.ScanBluetooth)) continue;
            var key = ObservationWorkspace.Key(item);
            // An existing row with the same key is reused, so Replace moves items instead of
            // inserting new ones and the selection object survives.
            var row = _desktopOnline.FirstOrDefault(existing => ChannelUsageView.Key(existing) == key) ?? new DeviceListItem();
            var profile = _workspace.Profile(key);
            row.Kind = item.Kind;
            row.Name = item.Name;
            row.Address = item.Address;
            row.RawSsid = item.Ssid;
            row.SignalDbm = item.SignalDbm;
            row.LastSeen = item.Timestamp;
            row.Services = item.TechnicalDetails;
            row.Important = _workspace.IsImportant(item.Name, item.Address);
            row.OnlineDuration = _workspace.CurrentPresence(key, now);
            // Parsing ignores case. A missing or unknown category shows as New.
            row.OnlineCategoryState = Enum.TryParse<DeviceCategory>(profile?.OnlineCategory, true, out var category) ? category : DeviceCategory.New;
            if (item.Kind == WirelessDeviceKind.WiFiNetwork && _lastRecommendations.FirstOrDefault(r => r.Address == item.Address) is { } recommendation)
                row.RecommendationRating = recommendation.Score;
            rows.Add(row);
        }
        // _desktopOnline holds every unskipped row. _displayedOnline holds only those that pass
        // the signal filter and the search.
        Replace(_desktopOnline, rows);
        // With a minimum set, a row with no signal fails the comparison and is hidden. With no
        // minimum, every row passes.
        var shown = rows.Where(row => settings.OnlineMinimumSignalDbm is not { } minimum || row.SignalDbm >= minimum)
            .Where(row => search.Length == 0 || row.Name.Contains(search, StringComparison.CurrentCultureIgnoreCase)
                || row.Address.Contains(search, StringComparison.OrdinalIgnoreCase) || row.Services.Contains(search, StringComparison.CurrentCultureIgnoreCase));
        shown = settings.OnlineSortBySignal
            ? shown.OrderByDescending(row => row.SignalDbm ?? double.MinValue).ThenBy(row => row.Name, StringComparer.CurrentCulture)
            : shown.OrderBy(row => row.Kind).ThenBy(row => row.Name, StringComparer.CurrentCulture).ThenBy(row => row.Address, StringComparer.Ordinal);
        // The selection is captured before Replace, because moves and removals can clear it. It is
        // restored only if that row is still shown.
        var selected = DevicesList.SelectedItem;
        Replace(_displayedOnline, shown.ToList());
        if (selected is not null && _displayedOnline.Contains(selected)) DevicesList.SelectedItem = selected;
        _channels?.Apply(_displayedOnline);
        return Task.CompletedTask;
    }

    /// <summary>Makes the collection hold exactly the given items in order, touching only what differs.</summary>
    private static void Replace<T>(System.Collections.ObjectModel.ObservableCollection<T> target, IReadOnlyList<T> items)
    {
        for (var i = 0; i < items.Count; i++)
        {
            var index = target.IndexOf(items[i]);
            if (index == i) continue;
            if (index > i) target.Move(index, i);
            else target.Insert(i, items[i]);
        }
        while (target.Count > items.Count) target.RemoveAt(target.Count - 1);
    }

    private void OnOnlineSignalFilterChanged(object sender, SelectionChangedEventArgs e)
    {
        // _ready keeps the initial selection, made while the page is built, from being saved as a
        // user change.
        if (!_ready || _signalFilter.SelectedItem is not Choice choice) return;
        _workspace.Data.Settings.OnlineMinimumSignalDbm = choice.Value;
        OptionChanged();
    }

    private void OnOnlineSortChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!_ready) return;
        _workspace.Data.Settings.OnlineSortBySignal = _sortOrder.SelectedIndex == 1;
        OptionChanged();
    }

    /// <summary>Saves a changed setting and shows its effect.</summary>
    private void OptionChanged()
    {
        _workspace.Changed();
        // A setting changes what is shown without changing any revision, so all projection keys
        // are dropped.
        _projectionKeys.Clear();
        GuardAsync(async () => { await SaveAsync(); await RefreshViewAsync(); });
    }

    private void OnOnlineHotspotSearchTextChanged(object sender, TextChangedEventArgs e) => GuardAsync(RefreshViewAsync);

    private void OnClearOnlineHotspotSearchClicked(object sender, RoutedEventArgs e) => _onlineSearch.Text = "";

    private async void OnScanNowClicked(object sender, RoutedEventArgs e)
    {
        _timer.Stop();
        await GuardAsync(() => _scans.Request(false));
    }

    private void OnVisibleHotspotSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DevicesList.SelectedItem is DeviceListItem row) DevicesList.ScrollIntoView(row);
    }

    /// <summary>Narrow windows stack the channel usage under the list instead of beside it.</summary>
    private void OnVisibleHotspotsPanesSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Below 760 px the panes stack into two rows of 2:1. Otherwise they sit in two columns of
        // 2:1.
        var narrow = e.NewSize.Width < 760;
        var channels = _visiblePanes.Children[1] as FrameworkElement;
        // Children[1] is the channel pane. Being in row 1 means the narrow layout is already in
        // place, so nothing is rebuilt.
        if (channels is null || (Grid.GetRow(channels) == 1) == narrow) return;
        _visiblePanes.RowDefinitions.Clear();
        _visiblePanes.ColumnDefinitions.Clear();
        if (narrow)
        {
            _visiblePanes.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
            _visiblePanes.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        }
        else
        {
            _visiblePanes.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            _visiblePanes.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }
        Place(channels, narrow ? 1 : 0, narrow ? 0 : 1);
    }

    private void OnOnlineHotspotPrimaryProfileClicked(object sender, RoutedEventArgs e) => ShowNetworkProfile(sender);
    private void OnOnlineHotspotPrimaryLogClicked(object sender, RoutedEventArgs e) => ShowNetworkLog(sender);
    private void OnReobserveOnlineHotspotPrimaryClicked(object sender, RoutedEventArgs e) => Reobserve(sender, byName: true);
    private void OnOnlineHotspotDeviceProfileClicked(object sender, RoutedEventArgs e) => ShowDeviceProfile(sender);
    private void OnOnlineHotspotDeviceLogClicked(object sender, RoutedEventArgs e) => ShowDeviceLog(sender);
    private void OnReobserveOnlineHotspotDeviceClicked(object sender, RoutedEventArgs e) => Reobserve(sender, byName: false);
    private void OnOnlineHotspotStatisticsClicked(object sender, RoutedEventArgs e) => ShowStatistics(sender);
    private async void OnOnlineHotspotIgnoreClicked(object sender, RoutedEventArgs e) => await GuardAsync(() => OnMethodClickAsync(sender));

    private async void OnOnlineHotspotConnectClicked(object sender, RoutedEventArgs e) => await GuardAsync(async () =>
    {
        if (ItemIdentity(sender) is not { } identity) return;
        // The item is looked up again by kind and address at click time. If it has disappeared
        // since the row was drawn, the exception is reported by GuardAsync.
        var target = _workspace.Visible.FirstOrDefault(item => item.Kind == identity.Kind && item.Address == identity.Address)
            ?? throw new InvalidOperationException("The network is not visible now.");
        await ConnectAsync(target);
    });

    // Shared link targets: a clicked element resolves to (kind, name, address) through ItemIdentity.

    private void ShowNetworkProfile(object sender)
    {
        // Only a Wi-Fi name has a network profile; a device's name line stands for the device.
        if (ItemIdentity(sender) is { } identity) _ = identity.Kind == WirelessDeviceKind.WiFiNetwork
            ? ShowProfileAsync(WirelessDeviceKind.WiFiNetwork, NetworkKey(identity.Name)) : ShowProfileAsync(identity.Kind, identity.Address);
    }

    private void ShowDeviceProfile(object sender)
    {
        if (ItemIdentity(sender) is not { } identity) return;
        // The stored profile tells what a bare device ID is; an access point's profile is its network's.
        var (kind, name) = _workspace.DeviceProfile(identity.Address) is { } device ? (device.Kind, device.Name) : (identity.Kind, identity.Name);
        _ = ShowProfileAsync(kind, kind == WirelessDeviceKind.WiFiNetwork ? NetworkKey(name) : identity.Address);
    }

    private void ShowNetworkLog(object sender)
    {
        if (ItemIdentity(sender) is { } identity) ShowLog(identity.Kind == WirelessDeviceKind.WiFiNetwork ? NetworkKey(identity.Name) : identity.Address);
    }

    private void ShowDeviceLog(object sender)
    {
        if (ItemIdentity(sender) is { } identity) ShowLog(identity.Address);
    }

    /// <summary>
    /// An empty or null network key falls back to the name itself.
    /// </summary>
    private static string NetworkKey(string name) => ActivityLogEventAnalyzer.GetNetworkKey(name) is { Length: > 0 } key ? key : name;

    private void ShowStatistics(object sender)
    {
        if (ItemIdentity(sender) is not { } identity || _statistics is null) return;
        _statistics.ShowItem(identity.Kind, identity.Name, identity.Address);
        Navigate("Statistics");
    }

    /// <summary>Starts the observation of the item (all access points of the network, or the one device) anew and scans.</summary>
    private void Reobserve(object sender, bool byName)
    {
        if (ItemIdentity(sender) is not { } identity) return;
        // A device has no network name to group by, so it is always matched by address.
        byName &= identity.Kind == WirelessDeviceKind.WiFiNetwork;
        var network = NetworkKey(identity.Name);
        // The matches are materialised before any reset. Address matching ignores case.
        foreach (var item in _workspace.Visible.Where(item => byName
                     ? item.Kind == WirelessDeviceKind.WiFiNetwork && NetworkKey(item.Name) == network
                     : string.Equals(item.Address, identity.Address, StringComparison.OrdinalIgnoreCase)).ToArray())
            _workspace.ResetObservation(ObservationWorkspace.Key(item));
        // All views are rebuilt after the resets, even though no option changed.
        _projectionKeys.Clear();
        GuardAsync(() => _scans.Request(false));
    }
}
