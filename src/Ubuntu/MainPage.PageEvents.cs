/*
 * Handles the main page's events: scan options and timers, saving per-location ratings, writing
 * activity-log entries, navigation and window closing. Most asynchronous handlers run through
 * GuardAsync. Scans and refreshes go through _scans and RefreshViewAsync. Data changes are made on
 * _workspace, either marked with Changed or appended, and saving runs inside a _busy operation.
 */
using HotspotObserver.Linux;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using PointerRoutedEventArgs = Microsoft.UI.Xaml.Input.PointerRoutedEventArgs;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage : Page, INotifyPropertyChanged
{
    public bool ScanBluetoothOption { get; set; }
    public bool ScanWiFiOption { get; set; }
    /// <summary>
    /// Reads the scan flag on every access, and LanguageChanged raises a change notification so
    /// bindings read it again.
    /// </summary>
    public bool IsScanNowEnabled => _scans.CanScanNow;

    private async Task PersistConnectionRatingAsync(
        string key,
        int rating,
        string notes,
        string locationScope)
    {
        // First throws InvalidOperationException when no network has this key, so an unknown key
        // fails before the scope is checked.
        var network = _workspace.Data.Connections.Networks.First(n => n.Key == key);
        // The "*" scope is refused because each review is keyed by a single location, and the
        // indexer replaces any earlier review for that location.
        if (locationScope == "*") throw new InvalidOperationException(
            "Select one location before saving a personal rating and notes.");
        network.LocationReviews[locationScope] = new() { Rating = rating, Notes = notes };
        _workspace.Changed();
        // The busy operation lasts until the method returns, so it covers the whole save, which
        // cannot be cancelled.
        using var op = _busy.Begin();
        await _workspace.SaveAsync(CancellationToken.None);
    }

    private void StateChangedFromNotification()
    {
        GuardAsync(async () =>
        {
            // Dropping the Recommendations key before refreshing means the refresh finds no stored
            // key for it.
            _projectionKeys.Remove("Recommendations");
            await RefreshViewAsync();
        });
    }

    private void AutoJoinRecommendationFromList(NetworkRecommendation item)
    {
        _statistics!.ShowItem(
            WirelessDeviceKind.WiFiNetwork,
            item.Name,
            item.Address);
        Navigate("statistics");
    }

    private Task ShowTranslationContributionAsync() => new TranslationContributionDialog()
        .ShowAsync(
            XamlRoot,
            ActualHeight,
            _lifetime.Token,
            _busy.Begin,
            typeof(App).Assembly.GetName().Version,
            null,
            RefreshLanguageOptions);

    private void ActivityLogListLoaded(FrameworkElement sender, object _)
    {
        _activityLogRows.SetTheme(ActualTheme);
    }

    /// <summary>
    /// Assigning by index replaces an earlier region under the same key instead of throwing.
    /// </summary>
    private void RegisterRefresh(
        string key,
        Grid host,
        FrameworkElement view) =>
        _regions[key] = RefreshingPanel.Wrap(host, view);

    private void ScanWiFiChanged(WirelessDeviceKind kind)
    {
        // Only one option is cleared: a Wi-Fi kind turns off the Wi-Fi option, and any other kind
        // turns off the Bluetooth option.
        if (kind == WirelessDeviceKind.WiFiNetwork)
            ScanWiFiOption = false;
        else
            ScanBluetoothOption = false;
    }
    private async void ScanRequested() => await GuardAsync(RefreshViewAsync);

    private void SelectChannelUsageInDevices(string key)
    {
        // Only Wi-Fi rows are matched, and when none has the key the selection stays unchanged.
        var row = _desktopOnline.FirstOrDefault(r =>
            r.Kind == WirelessDeviceKind.WiFiNetwork &&
            ChannelUsageView.Key(r) == key);
        if (row is not null)
        {
            DevicesList.SelectedItem = row;
            DevicesList.ScrollIntoView(row);
        }
    }

    private void LanguageChanged(object sender, RoutedEventArgs e) =>
        Notify(nameof(IsScanNowEnabled));

    /// <summary>
    /// A null duration yields "unknown", and any other value is formatted by DeviceListItem.
    /// </summary>
    internal static string FormatP
        (TimeSpan? value) => value is { } elapsed
        ? DeviceListItem.FormatPresenceDuration(elapsed)
        : "unknown";
    /// <summary>
    /// The :0 format rounds seconds to whole numbers, so 12.6 observed seconds reads as 13. The
    /// entry is stamped in UTC.
    /// </summary>
    private void NetworkSessionFinished(
        ConnectedNetworkRecord network,
        ConnectionSession session) => _workspace.Append(new ActivityLogEntry
        {
            Timestamp = DateTimeOffset.UtcNow,
            LocationId = session.LocationId,
            LocationVisitId = session.LocationVisitId,
            Kind = WirelessDeviceKind.WiFiNetwork,
            HotspotName = network.Name,
            HotspotAddress = session.Bssid,
            Activity = ActivityLogDeviceActivity.Smartphone,
            Message = $"Wi-Fi session completed: {network.Name}. "
                    + $"{session.EndReason}. Observed "
                    + $"{session.ObservedSeconds:0} seconds; internet available for "
                    + $"{session.InternetSeconds:0} observed seconds; "
                    + $"{session.InternetInterruptions} interruptions."
        });

    private void ReportStatus(Exception error)
    {
        // In UI check mode only the first error is kept, and every error is still logged.
        if (_uiCheckMode && _uiCheckFailure is null)
            _uiCheckFailure = error;
        LogStatus(error.Message, true);
    }

    private void ReportMenuStatus(Exception error)
    {
        if (_uiCheckMode && _uiCheckFailure is null)
            _uiCheckFailure = error;
        LogStatus(error.Message, true);
    }
    private async void AutoScanTimerTick(object? sender, object e)
    {
        // Stopping the timer first keeps it from firing again while the scan request runs.
        _timer.Stop();
        await GuardAsync(() => _scans.Request(true));
    }
    private void TimerTick(object? sender, object e)
    {
        UpdateScanCountdown(DateTimeOffset.UtcNow);
    }

    private async void ContentGridLoaded(object sender, RoutedEventArgs e)
    {
        await GuardAsync(InitializeAsync);
    }

    private void Window_Closing(AppWindow sender, AppWindowClosingEventArgs args)
    {
        // With a tray and no explicit quit, closing hides the window instead. The close is
        // cancelled only when hiding succeeded, and a null _desktop lets the window close.
        if (!_explicitQuit && (_desktop?.HasTray ?? false) && SetWindowVisible(false))
            args.Cancel = true;
    }

    /// <summary>
    /// Pairs both radio readings with the time they were observed and the accessible-only flag.
    /// </summary>
    private sealed record ScanSnapshot(
        HotspotObserver.Linux.RadioSnapshot WiFi,
        HotspotObserver.Linux.RadioSnapshot Bluetooth,
        DateTimeOffset ObservedAt,
        bool AccessibleOnly);
}
