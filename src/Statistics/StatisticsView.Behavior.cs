using System.Collections.ObjectModel;
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Storage.Pickers;

namespace HotspotObserver;

/// <summary>
/// Filters, refresh and export of the Statistics tab: a request is built from the filters, the projection is computed
/// off the interface thread over the workspace history, prepared into rows and applied by ApplyProjectionAsync.
/// </summary>
public sealed partial class StatisticsView
{
    private readonly ObservableCollection<StatisticRow> _choices = [], _highlights = [], _coverage = [], _timeline = [], _presence = [], _durations = [],
        _events = [], _signals = [], _services = [], _comparison = [], _losses = [], _hours = [], _weekdays = [], _heatmap = [];
    private readonly List<string> _comparisonKeys = [];
    private readonly DispatcherTimer _autoRefresh = new() { Interval = TimeSpan.FromSeconds(5) };
    private StatisticsProjection? _displayedProjection;
    private StatisticsRequest? _displayedRequest;
    private StatisticsDrawing? _countDrawing;
    private string _selectedItemKey = "";
    private bool _applyingSelection, _pickerOpen, _refreshPending, _renderFailed;
    private double _requestedWidth;
    /// <summary>
    /// -1 matches no workspace revision, so the first load always renders.
    /// </summary>
    private long _renderedRevision = -1;
    private Task? _renderTask;
    private CancellationTokenSource? _render;

    /// <summary>The cancellation state of one dashboard preparation (Prepare reads it per row).</summary>
    private struct DashboardBuild
    {
        public CancellationToken token;
    }

    private enum UiText
    {
        DataTableColumn
    }

    private static string CurrentUiText(UiText text) => Localization.Display(text == UiText.DataTableColumn ? "Monitored minutes {0}" : text.ToString());

    private static string LocationContext => "All locations (the statistics are not filtered by place)";

    /// <summary>Opens the tab's figures on one item (Statistics buttons of the other tabs).</summary>
    public void ShowItem(WirelessDeviceKind kind, string name, string address)
    {
        // Without an address the last logged address for that name and kind is used; none found
        // leaves all items shown.
        if (address.Length == 0)
            address = _workspace.History.Snapshot().LastOrDefault(e => e.Kind == kind && e.HotspotName == name && e.HotspotAddress is { Length: > 0 })?.HotspotAddress ?? "";
        var kindIndex = kind == WirelessDeviceKind.Bluetooth ? 1 : 0;
        // Comparison keys carry the kind, so they are dropped when the kind changes.
        if (KindFilter.SelectedIndex != kindIndex) _comparisonKeys.Clear();
        // Suppresses OnFilterChanged, which would clear the item key just set below; finally
        // resets the flag even if the change throws.
        _applyingSelection = true;
        try { KindFilter.SelectedIndex = kindIndex; }
        finally { _applyingSelection = false; }
        _selectedItemKey = address.Length > 0 ? $"{kind}:{address}" : "";
        StatisticsTabs.SelectedItem = StatisticsTabs.Items[0];
        RequestRefresh(RefreshReason.Item);
    }

    private StatisticsRequest CreateRequest()
    {
        var now = DateTimeOffset.Now;
        // Preset ranges end now; the custom range covers whole local days, To included by adding a
        // day.
        var (from, to) = RangeFilter.SelectedIndex switch
        {
            0 => (now.AddHours(-1), now),
            1 => (now.AddDays(-1), now),
            2 => (now.AddDays(-7), now),
            3 => (now.AddDays(-30), now),
            _ => (FromDate.Date?.Date ?? now.Date.AddDays(-7), (ToDate.Date?.Date ?? now.Date).AddDays(1)),
        };
        // Same formula as OnChartSizeChanged, which compares against this stored width.
        _requestedWidth = Math.Max(320, _page.ActualWidth - 32);
        return new(KindFilter.SelectedIndex == 1 ? WirelessDeviceKind.Bluetooth : WirelessDeviceKind.WiFiNetwork, from, to, _selectedItemKey,
            [.. _comparisonKeys], _requestedWidth, (CountImage.Tag as SolidColorBrush)?.Color ?? StatisticsDrawing.Parse("#0072B2"), XamlRoot?.RasterizationScale ?? 1);
    }

    private void RequestRefresh(RefreshReason reason)
    {
        // Only automatic refreshes wait for the open item list; user actions refresh at once.
        if (_pickerOpen && reason == RefreshReason.Automatic)
        {
            _refreshPending = true;
            return;
        }
        // The earlier build is cancelled, so only the latest request reaches the rows.
        _render?.Cancel();
        _render = new CancellationTokenSource();
        _renderTask = RenderAsync(_render.Token);
    }

    private async Task RenderAsync(CancellationToken token)
    {
        var scopes = _refreshing.Select(panel => panel.BeginRefresh()).ToArray();
        try
        {
            var request = CreateRequest();
            // Read before the snapshot, so changes made during the build leave the revision behind
            // and the timer refreshes again.
            var revision = _workspace.Revision;
            var history = _workspace.History.Snapshot();
            var profiles = _workspace.SnapshotProfiles();
            // The request is built on the interface thread because it reads controls; the
            // projection and preparation run on the thread pool.
            var prepared = await Task.Run(() => PrepareProjection(StatisticsProjection.Build(request, history, profiles, TimeZoneInfo.Local), token), token);
            await ApplyProjectionAsync(prepared, request, token);
            // Recorded only after a full apply, so a failed or cancelled build is retried by the
            // timer.
            _renderedRevision = revision;
            // The status is cleared only after a failure, so other messages stay.
            if (_renderFailed) LocalizationUi.SetText(RefreshStatus, "");
            _renderFailed = false;
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested) { }
        catch (Exception problem)
        {
            _renderFailed = true;
            LocalizationUi.SetText(RefreshStatus, problem.Message);
        }
        finally { foreach (var scope in scopes) scope.Dispose(); }
    }

    private static PreparedProjection PrepareProjection(StatisticsProjection data, CancellationToken token)
    {
        var build = new DashboardBuild { token = token };
        return new(data, Prepare(data.Choices, ref build), Prepare(data.Timeline, ref build), Prepare(data.Presence, ref build), Prepare(data.Durations, ref build),
            Prepare(data.Events, ref build), Prepare(data.Signals, ref build), Prepare(data.Services, ref build), Prepare(data.Comparison, ref build),
            Prepare(data.Coverage, ref build), Prepare(data.Losses, ref build), Prepare(data.Hours, ref build), Prepare(data.Weekdays, ref build),
            Prepare(data.Heatmap, ref build), Prepare(data.Highlights, ref build));
    }

    /// <summary>Updates the displayed rows in place by key, then hands each row its chart.</summary>
    private async Task ApplyRowsAsync(ObservableCollection<StatisticRow> target, PreparedRows rows, CancellationToken token)
    {
        // Rows are matched by key and updated in place, so existing rows are reused.
        await UiCollectionReconciler.ReconcileAsync(target, rows.Items, row => row.Key, StringComparer.Ordinal,
            (snapshot, existing) => { existing.Update(snapshot); return Task.CompletedTask; }, YieldToInterfaceAsync, token);
        foreach (var row in target) await row.UpdateTimelineAsync(rows.ByKey[row.Key], token);
    }

    private static async Task YieldToInterfaceAsync() => await Task.Yield();

    private void UpdateChartDescriptions(StatisticsProjection data)
    {
        AutomationProperties.SetName(CoverageImage, data.Coverage.FirstOrDefault()?.Detail ?? "");
        AutomationProperties.SetName(DurationImage, data.DurationCaption);
        AutomationProperties.SetName(ComparisonImage, string.Join(" · ", data.Comparison.Select(row => $"{row.Label}: {row.Value}")));
    }

    private void UpdateComparisonControls() =>
        AddComparison.IsEnabled = _selectedItemKey.Length > 0 && !_comparisonKeys.Contains(_selectedItemKey);

    private void UpdateHeatmapValues(StatisticsProjection data) => HeatmapValues.Text = data.TimeDistribution is not { } distribution ? "" :
        string.Join("\n", data.Heatmap.Select((row, day) => $"{row.Label,-5}" + string.Concat(Enumerable.Range(0, 24).Select(hour =>
            $"{distribution.WeekdayHours[day * 24 + hour].AverageVisible?.ToString("0.0", CultureInfo.CurrentCulture) ?? "–",6}"))));

    private void OnViewLoaded(object sender, RoutedEventArgs e)
    {
        _autoRefresh.Tick += OnAutoRefresh;
        _autoRefresh.Start();
        // Reloading without workspace changes keeps the displayed figures.
        if (_workspace.Revision != _renderedRevision) RequestRefresh(RefreshReason.Automatic);
    }

    private void OnViewUnloaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribed so an unloaded view stops refreshing and the next load does not add a
        // second handler.
        _autoRefresh.Tick -= OnAutoRefresh;
        _autoRefresh.Stop();
    }

    private void OnAutoRefresh(object? sender, object e)
    {
        // A running build is left to finish rather than cancelled every tick.
        if (_workspace.Revision != _renderedRevision && _renderTask is null or { IsCompleted: true }) RequestRefresh(RefreshReason.Automatic);
    }

    private void OnFilterChanged(object sender, SelectionChangedEventArgs e)
    {
        // Ignored before _page is set and while ShowItem sets the filter itself.
        if (_applyingSelection || _page is null) return;
        if (sender == KindFilter)
        {
            _selectedItemKey = "";
            _comparisonKeys.Clear();
        }
        // Index 4 is the custom date range.
        CustomDates.Visibility = RangeFilter.SelectedIndex == 4 ? Visibility.Visible : Visibility.Collapsed;
        RequestRefresh(RefreshReason.Filters);
    }

    private void OnItemChanged(object sender, EventArgs e)
    {
        if (_applyingSelection || _page is null) return;
        _selectedItemKey = ItemFilter.SelectedItem?.Key ?? "";
        RequestRefresh(RefreshReason.Item);
    }

    /// <summary>Automatic refreshes wait while the item list is open, so its rows do not change under the pointer.</summary>
    private void OnItemPickerOpened(object sender, EventArgs e) => _pickerOpen = true;

    private void OnItemPickerClosed(object sender, EventArgs e)
    {
        _pickerOpen = false;
        if (!_refreshPending) return;
        _refreshPending = false;
        RequestRefresh(RefreshReason.Automatic);
    }

    private void OnRefreshClicked(object sender, RoutedEventArgs e) => RequestRefresh(RefreshReason.Filters);

    private void OnDateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // Dates matter only for the custom range.
        if (RangeFilter.SelectedIndex == 4) RequestRefresh(RefreshReason.Filters);
    }

    private void OnStatisticsTabChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        var selected = sender.Items.IndexOf(sender.SelectedItem);
        // Panels are ordered like the selector items.
        for (var i = 0; i < _tabPanels.Count; i++) _tabPanels[i].Visibility = i == selected ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnAddComparisonClicked(object sender, RoutedEventArgs e)
    {
        if (_selectedItemKey.Length == 0 || _comparisonKeys.Contains(_selectedItemKey)) return;
        _comparisonKeys.Add(_selectedItemKey);
        RequestRefresh(RefreshReason.Comparison);
    }

    private void OnRemoveComparisonClicked(object sender, RoutedEventArgs e)
    {
        // The Tag holds either the row or its key.
        var key = (sender as FrameworkElement)?.Tag switch { StatisticRow row => row.Key, string text => text, _ => null };
        if (key is not null && _comparisonKeys.Remove(key)) RequestRefresh(RefreshReason.Comparison);
    }

    /// <summary>Charts are drawn for the content width, so a width change redraws them.</summary>
    private void OnChartSizeChanged(object sender, SizeChangedEventArgs args)
    {
        // Changes under 8 pixels are ignored, so resizing does not rebuild for every pixel.
        if (Math.Abs(Math.Max(320, args.NewSize.Width - 32) - _requestedWidth) >= 8) RequestRefresh(RefreshReason.Automatic);
    }

    /// <summary>A row's button carries its item key in Tag; clicking it shows that item.</summary>
    private void OnTimelineItemClicked(object sender, RoutedEventArgs e)
    {
        // Keys not among the current choices are ignored.
        if ((sender as FrameworkElement)?.Tag is not string key || key == _selectedItemKey || !_choices.Any(choice => choice.Key == key)) return;
        _selectedItemKey = key;
        RequestRefresh(RefreshReason.Item);
    }

    private void OnTimelinePointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: StatisticRow row } image)
            ToolTipService.SetToolTip(image, row.TimelineDetail(e.GetCurrentPoint(image).Position.X, image.ActualWidth));
    }

    /// <summary>
    /// Not awaited; TransferAsync reports its own errors in the status text.
    /// </summary>
    private void OnExportRequested(object sender, RoutedEventArgs e) => _ = TransferAsync(copy: false);

    private void OnCopyRequested(object sender, RoutedEventArgs e) => _ = TransferAsync(copy: true);

    /// <summary>Export writes the tables and charts of the selected tab as an HTML workbook; Copy puts the tables on the clipboard as text.</summary>
    private async Task TransferAsync(bool copy)
    {
        try
        {
            // Chart images are captured only for export; copy needs text alone.
            var tables = await CaptureTablesAsync(visual: !copy);
            if (copy)
            {
                DataTransferActions.CopyText(StatisticsExport.Text(tables));
                LocalizationUi.SetText(RefreshStatus, "Statistics copied to the clipboard.");
                return;
            }
            var picker = new FileSavePicker { SuggestedFileName = "hotspot-statistics.html" };
            picker.FileTypeChoices.Add("HTML workbook", [".html"]);
            // SaveTarget, when set, replaces the picker; a null path means the save was abandoned.
            var path = DataTransferActions.SaveTarget?.Invoke("hotspot-statistics.html") ?? (await picker.PickSaveFileAsync())?.Path;
            if (path is null) return;
            await File.WriteAllTextAsync(path, StatisticsExport.Html(tables));
            LocalizationUi.SetText(RefreshStatus, $"Statistics exported to {path}.");
        }
        catch (Exception problem) { LocalizationUi.SetText(RefreshStatus, problem.Message); }
    }

    /// <summary>The charts of the selected tab as shown, each with its drawing (all repeater rows realized first).</summary>
    private async Task<ExportTable> CaptureGuiWorkbookAsync(StatisticsProjection data, StatisticsRequest request, int selectedTab)
    {
        // An out-of-range tab index falls back to the nearest panel.
        var panel = _tabPanels[Math.Clamp(selectedTab, 0, _tabPanels.Count - 1)];
        // Rows not yet realized are created and laid out first, so charts scrolled out of view are
        // captured too.
        WorkbookGuiLayout.RealizeTemplates(panel);
        panel.UpdateLayout();
        var charts = WorkbookGuiCapture.Find(panel).ToArray();
        var images = new List<ExportImage>();
        for (var i = 0; i < charts.Length; i++) images.Add(await EncodeChartAsync(i, charts[i].Label, charts[i].Drawing));
        return new ExportTable("Statistics view", ["Chart"], charts.Select(chart => new[] { chart.Label }).ToArray())
        { Images = [.. images], Caption = $"{data.Summary} · {data.RangeCaption} · {request.Kind}" };
    }
}
