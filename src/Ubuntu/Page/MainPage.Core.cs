using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using HotspotObserver.Linux;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// Constructor, start-up, shared helpers (GuardAsync, LogStatus, Notify, Navigate), the scan
/// loop with its timers, the services of the Linux desktop, and closing.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>Tab names Navigate accepts besides the tab names themselves (investigation actions, statistics links).</summary>
    private static readonly Dictionary<string, string> TabAliases = new(StringComparer.OrdinalIgnoreCase)
    {
        ["hotspots"] = "Observed", ["activitylog"] = "ActivityLog", ["mynetworks"] = "MyNetworks",
    };

    /// <summary>
    /// Services share one system bus, and the timers are only created here. Nothing is loaded or
    /// scanned until InitializeAsync, and the scan interval is reset after each scan.
    /// </summary>
    internal MainPage(Window window, ObservationWorkspace workspace, bool natureLifeActive)
    {
        _window = window;
        _workspace = workspace;
        _bus = new SystemBus();
        _wifi = new NetworkManagerWiFiObserver(_bus);
        _bluetooth = new BlueZObserver(_bus);
        _connections = new NetworkManagerConnections(_bus);
        _automation = new LinuxWiFiAutomation(_connections);
        _automaticConnections = new LinuxAutoConnectionControl(_connections);
        _views = new(StringComparer.OrdinalIgnoreCase);
        _tabContent = new RetainedTabContent();
        _regions = new(StringComparer.Ordinal);
        // One empty summary cache for each value of ActivityLogGroupKind, in enum order.
        _observedSummaryCaches = Enum.GetValues<ActivityLogGroupKind>().Select(kind => new ActivityLogSummaryCache(kind, 0, null, null)).ToArray();
        _profileSubscriptions = new(ProfilePropertyChanged);
        _groupSubscriptions = new(GroupPropertyChanged);
        _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _timer.Tick += AutoScanTimerTick;
        _countdownTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _countdownTimer.Tick += TimerTick;
        // The connection timer reads connection samples every 10 s; the 1 s countdown timer only
        // redraws the text.
        _connectionTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(10) };
        _connectionTimer.Tick += ConnectionTimerTick;
        var settings = workspace.Data.Settings;
        ScanWiFiOption = settings.ScanWiFi;
        ScanBluetoothOption = settings.ScanBluetooth;
        _wifiEnabled = workspace.Data.WiFiEnabled;
        _bluetoothEnabled = workspace.Data.BluetoothEnabled;
        // _scans calls back into ScanAsync for each request, and IsScanNowEnabled is re-evaluated
        // whenever its state changes.
        _scans.ScanAsync = ScanAsync;
        _scans.StateChanged += () => Notify(nameof(IsScanNowEnabled));
        BuildPage();
        _profilePresenter.Attach(_desktopProfiles, ProfilesList, ProfileDetailsPanel);
        workspace.EntryLogged += OnEntryLogged;
        workspace.Locations.Changed += OnLocationsChanged;
        Localization.Changed += OnLanguageChanged;
        window.AppWindow.Closing += Window_Closing;
        window.Closed += (_, _) => Shutdown();
    }

    private void Notify([CallerMemberName] string? name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

    public string ScanCountdownText => _scanCountdownText;

    /// <summary>Runs UI work and reports its failure in the status instead of letting it end the app.</summary>
    private async Task GuardAsync(Func<Task> work)
    {
        // Only cancellation of the page lifetime is silent; a cancellation from any other token is
        // reported like any other failure.
        try { await work(); }
        catch (OperationCanceledException) when (_lifetime.IsCancellationRequested) { }
        catch (Exception error) { ReportStatus(error); }
    }

    /// <summary>Logs a status line into the activity log once; a repeat of the last line is not logged again.</summary>
    private void LogStatus(string message, bool error)
    {
        // Only the last line is compared, so A, B, A logs all three lines and A, A logs one.
        if (message == _lastLoggedStatus) return;
        _lastLoggedStatus = message;
        _workspace.Log(error ? "ERROR " + message : message, DateTimeOffset.UtcNow);
    }

    private void Navigate(string name)
    {
        // Unknown names select nothing.
        if (TabAliases.TryGetValue(name, out var alias)) name = alias;
        if (_views.TryGetValue(name, out var tab)) MainTabs.SelectedItem = tab;
    }

    private async Task InitializeAsync()
    {
        // The flag is set before any await, so a second call returns even while the first is still
        // running. After a failure it stays set and there is no retry.
        if (_initializationStarted) return;
        _initializationStarted = true;
        try
        {
            _workspace.Start(DateTimeOffset.UtcNow);
            foreach (var profile in _workspace.Data.Profiles) _knownItems.Add(profile.Kind + ":" + profile.Address);
            _signalFilter.SelectedItem = SignalFilterChoices.FirstOrDefault(choice => choice.Value == _workspace.Data.Settings.OnlineMinimumSignalDbm) ?? SignalFilterChoices[0];
            _sortOrder.SelectedIndex = _workspace.Data.Settings.OnlineSortBySignal ? 1 : 0;
            ConfigureViews();
            ConfigureOptions();
            StartUpdates();
            // This must come before the timers and the first refresh, because RefreshViewAsync
            // does nothing while _ready is false.
            _ready = true;
            _countdownTimer.Start();
            _connectionTimer.Start();
            // Not awaited here; the tray and shortcut start while the first refresh runs.
            _desktopStartup = StartDesktopAsync();
            await RefreshViewAsync();
            // Waiters are released after the first refresh and before the first scan. On failure
            // they get the exception and it is rethrown.
            _uiInitialized.TrySetResult();
            // The first scan is a manual one (false), so both radios are asked for a real scan
            // whatever the Force options say.
            await _scans.Request(false);
        }
        catch (Exception error)
        {
            _uiInitialized.TrySetException(error);
            throw;
        }
    }

    /// <summary>Hands the page's data and actions to the views other tabs hold.</summary>
    private void ConfigureViews()
    {
        ConfigureTools();
        _recommendations!.RefreshRequested = StateChangedFromNotification;
        _recommendations.StatisticsRequested = AutoJoinRecommendationFromList;
        _recommendations.ConnectRequested = ConnectRecommendationAsync;
        _myNetworks!.SaveRatingAsync = PersistConnectionRatingAsync;
        PlacesPanel.Initialize(_workspace.Locations);
        // Both controls report their failures through ReportStatus.
        PlacesPanel.Failed = _locationBar!.Failed = ReportStatus;
        _locationBar.Initialize(_workspace.Locations);
    }

    private void OnLocationsChanged()
    {
        _workspace.Changed();
        // Clearing the keys makes ProjectionChanged report a change for every view, so each one is
        // rebuilt on its next refresh even with an equal data key.
        _projectionKeys.Clear();
        GuardAsync(async () => { await SaveAsync(); await RefreshViewAsync(); });
    }

    private void OnLanguageChanged()
    {
        // Views hold translated text, so every view must be rebuilt even when its data is
        // unchanged.
        _projectionKeys.Clear();
        RefreshLanguageOptions();
        GuardAsync(RefreshViewAsync);
    }

    private async Task SaveAsync()
    {
        // The busy scope makes FinishShutdownAsync wait for this save before it cancels the
        // lifetime.
        using var busy = _busy.Begin();
        await _workspace.SaveAsync(CancellationToken.None);
    }

    /// <summary>Refreshes what the selected tab shows; other tabs refresh when they are selected.</summary>
    private Task RefreshViewAsync()
    {
        if (!_ready || _closing) return Task.CompletedTask;
        // Captured before the run, so a tab switch during the refresh still records the key under
        // the view that was actually refreshed.
        var view = _selected;
        return _projections.RunAsync(async token =>
        {
            try
            {
                await (view switch
                {
                    "Observed" => RefreshVisibleAsync(token),
                    "ActivityLog" => RefreshActivityLogAsync(token),
                    "Recommendations" => RefreshRecommendationsAsync(token),
                    "MyNetworks" => RefreshMyNetworksAsync(token),
                    "Profiles" => RefreshProfilesAsync(token),
                    _ => Task.CompletedTask,
                });
                // Only a refresh that finished records its data key; one cancelled by a newer
                // refresh, or failed, leaves the view to be refreshed again.
                if (_pendingProjectionKeys.Remove(view, out var key)) _projectionKeys[view] = key;
            }
            catch
            {
                // A failed or cancelled refresh drops its pending key, so the next
                // ProjectionChanged call for this view reports a change.
                _pendingProjectionKeys.Remove(view);
                throw;
            }
        }, _lifetime.Token);
    }

    private readonly Dictionary<string, string> _pendingProjectionKeys = new(StringComparer.Ordinal);

    /// <summary>True when the key of a view's data differs from the one of its last finished refresh.</summary>
    private bool ProjectionChanged(string view, string key)
    {
        // Example: the last finished key of "Observed" is "k1". Then "k1" returns false, while
        // "k2" returns true and waits as pending until that refresh finishes.
        if (_projectionKeys.TryGetValue(view, out var previous) && previous == key) return false;
        _pendingProjectionKeys[view] = key;
        return true;
    }

    private Task YieldAsync() => UiDispatcher.YieldAsync(DispatcherQueue);

    // Scanning.

    /// <summary>ScanIntervalSeconds; 0 (not set) keeps the default of one scan per second.</summary>
    private TimeSpan ScanInterval => TimeSpan.FromSeconds(Math.Max(1, _workspace.Data.Settings.ScanIntervalSeconds));

    private async Task ScanAsync(bool automatic)
    {
        try { await ScanOnceAsync(automatic); }
        finally
        {
            // The next automatic scan is planned after every scan, also a failed one.
            _nextScanAt = DateTimeOffset.UtcNow + ScanInterval;
            // The countdown is redrawn at once rather than on the next timer tick.
            UpdateScanCountdown(DateTimeOffset.UtcNow);
            if (!_closing)
            {
                // The interval is read again each time, so a changed ScanIntervalSeconds applies
                // from the next wait. ScanInterval raises 0 or a negative value to 1 s.
                _timer.Interval = ScanInterval;
                _timer.Start();
            }
        }
    }

    private async Task ScanOnceAsync(bool automatic)
    {
        var settings = _workspace.Data.Settings;
        var token = _lifetime.Token;
        // Wi-Fi and Bluetooth run in parallel on pool threads. A kind whose option or radio is off
        // yields null and is not applied. The real-scan flag is true for every manual scan, but
        // for an automatic one only when ForceReal…Scans is set.
        var wifiTask = ScanWiFiOption && _wifiEnabled
            ? Task.Run(() => _wifi.ObserveAsync(!automatic || settings.ForceRealWiFiScans, token), token) : null;
        var bluetoothTask = ScanBluetoothOption && _bluetoothEnabled
            ? Task.Run(() => _bluetooth.ObserveAsync(!automatic || settings.ForceRealBluetoothScans, token), token) : null;
        var wifi = wifiTask is null ? null : await wifiTask;
        var bluetooth = bluetoothTask is null ? null : await bluetoothTask;
        // Filtering is applied only to a successful scan. It keeps open networks and those with a
        // saved profile; a profile with an SsidHex matches on that, otherwise on Ssid.
        if (wifi is not null && settings.ObserveAccessibleWiFiOnly && wifi.Succeeded)
        {
            var saved = await _connections.ProfilesAsync(token);
            wifi = wifi with { Observations = wifi.Observations.Where(item => NetworkManagerConnections.IsOpen(item)
                || saved.Any(profile => profile.SsidHex.Length > 0 ? profile.SsidHex == item.SsidHex : profile.Ssid == item.Ssid)).ToArray() };
        }
        _scanResults.Post(new ScanSnapshot(wifi, bluetooth, DateTimeOffset.UtcNow, settings.ObserveAccessibleWiFiOnly));
        // Once closing has begun, nothing is applied to the workspace that Shutdown has stopped.
        if (_closing || !_scanResults.TryTake(out var result)) return;
        var changed = false;
        // Saving happens only when either Apply reports a change.
        if (result.WiFi is { } wifiResult) changed |= _workspace.Apply(wifiResult, result.ObservedAt);
        if (result.Bluetooth is { } bluetoothResult) changed |= _workspace.Apply(bluetoothResult, result.ObservedAt);
        Interlocked.Increment(ref _networkGeneration);
        // Both flags become false when that kind was not scanned this time.
        _wifiAdapterUnavailable = result.WiFi?.RadioUnavailable == true;
        _bluetoothAdapterUnavailable = result.Bluetooth?.RadioUnavailable == true;
        // Each side gets a status only for a failed scan and null otherwise.
        _adapterAvailabilityPanel?.Update(result.WiFi is { Succeeded: false } w ? w.Status : null,
            result.Bluetooth is { Succeeded: false } b ? b.Status : null);
        if (changed) await SaveAsync();
        await RefreshViewAsync();
        // Not awaited: RunSelectionAsync returns at once while a selection is running, so a scan
        // never waits for a connection.
        if (settings.KeepWiFiConnected || settings.AutomaticallySwitchWiFi) _ = RunSelectionAsync(automatic: true);
    }

    private void UpdateScanCountdown(DateTimeOffset now)
    {
        var left = _nextScanAt - now;
        // A past plan or a running scan shows 00:00:00.
        if (left < TimeSpan.Zero || _scans.IsScanning) left = TimeSpan.Zero;
        // Hours do not wrap at 24. Example: 3725 s left gives "01:02:05", and 25 h gives
        // "25:00:00".
        var text = $"{(int)left.TotalHours:00}:{left.Minutes:00}:{left.Seconds:00}";
        if (text == _scanCountdownText) return;
        _scanCountdownText = text;
        Notify(nameof(ScanCountdownText));
    }

    /// <summary>Chooses and connects a Wi-Fi network (automation pass or "Re-choose Wi-Fi").</summary>
    private async Task RunSelectionAsync(bool automatic)
    {
        // Only one selection runs at a time. A request made while one runs, manual or automatic,
        // is dropped rather than queued.
        if (_selection is { IsCompleted: false }) return;
        // The previous source is disposed only once its selection has completed. The new one is
        // linked to the lifetime, so shutdown cancels it.
        _selectionCancellation?.Dispose();
        _selectionCancellation = CancellationTokenSource.CreateLinkedTokenSource(_lifetime.Token);
        var token = _selectionCancellation.Token;
        // GuardAsync turns failures into a status, so _selection itself never faults.
        _selection = GuardAsync(async () =>
        {
            var status = await _automation.SelectAsync(automatic, _workspace.Data.Settings, _workspace.Visible.ToArray(),
                _workspace.SnapshotAnalysisProfiles(), _workspace.History.Snapshot(), _workspace.SnapshotConnections(), token);
            if (status is not null) LogStatus(status, false);
        });
        await _selection;
    }

    private async void ConnectionTimerTick(object? sender, object e)
    {
        // A read taking longer than the 10 s interval makes later ticks return until it ends; the
        // flag is reset in finally.
        if (_readingConnection || _closing) return;
        _readingConnection = true;
        _connectionRead = GuardAsync(async () =>
        {
            var samples = await _connections.SamplesAsync(_workspace.Visible.ToArray(), _lifetime.Token);
            if (_sessions.Observe(_workspace.Data.Connections, samples, DateTimeOffset.UtcNow,
                    _workspace.Locations.CurrentId, _workspace.Locations.VisitId, NetworkSessionFinished))
            {
                _workspace.Changed();
                await SaveAsync();
                // The MyNetworks key is dropped so its next refresh rebuilds it; it is refreshed
                // now only if it is the open tab.
                _projectionKeys.Remove("MyNetworks");
                if (_selected == "MyNetworks") await RefreshViewAsync();
            }
        });
        try { await _connectionRead; }
        finally { _readingConnection = false; }
    }

    private async Task ConnectRecommendationAsync(NetworkRecommendation recommendation)
    {
        // Matching is by address or by name. The strongest signal wins, and an unknown signal
        // sorts last.
        var target = _workspace.Visible.Where(item => item.Kind == WirelessDeviceKind.WiFiNetwork
                && (item.Address == recommendation.Address || item.Name == recommendation.Name))
            .OrderByDescending(item => item.SignalDbm ?? double.MinValue).FirstOrDefault();
        if (target is null) throw new InvalidOperationException("The network is not visible now.");
        await ConnectAsync(target);
    }

    /// <summary>Connects to a visible network through its saved NetworkManager profile (or a new one).</summary>
    private async Task ConnectAsync(RadioObservation target)
    {
        using var busy = _busy.Begin();
        var adapters = await _connections.AdaptersAsync(_lifetime.Token);
        // The adapter that observed the network is preferred, then the first one; with no adapter
        // at all this throws.
        var adapter = adapters.FirstOrDefault(a => a.Path == target.Adapter) ?? adapters.FirstOrDefault()
            ?? throw new InvalidOperationException("No Wi-Fi adapter is available.");
        var profile = NetworkManagerConnections.Match(target, adapter, await _connections.ProfilesAsync(_lifetime.Token));
        await _connections.ConnectAsync(target, adapter, profile, _lifetime.Token);
        Interlocked.Increment(ref _networkGeneration);
        _workspace.Log($"Connection requested: {target.Name}.", DateTimeOffset.UtcNow);
    }

    // The Linux desktop: tray, notifications, global shortcut, updates.

    private async Task StartDesktopAsync()
    {
        // In UI check mode _desktop and _shortcut stay null, and every use of them checks for
        // that.
        if (_uiCheckMode) return;
        var settings = _workspace.Data.Settings;
        // Log messages from the session are handed to the dispatcher queue before LogStatus runs.
        _desktop = new LinuxDesktopSession(DesktopAction, message => DispatcherQueue.TryEnqueue(() => LogStatus(message, false)));
        // Each start is guarded on its own, so a failed tray session still lets the shortcut
        // start.
        await GuardAsync(() => _desktop.StartAsync(settings.KeepWiFiConnected, _lifetime.Token, settings.ReselectWiFiHotkey));
        _shortcut = NewShortcut();
        await GuardAsync(() => _shortcut.InitializeAsync(settings.ReselectWiFiHotkey, false, _lifetime.Token));
    }

    private LinuxGlobalShortcut NewShortcut() => new(() => DispatcherQueue.TryEnqueue(() => _ = RunSelectionAsync(automatic: false)));

    /// <summary>Tray and notification actions: 1 keep connected, 2 re-choose, 3 open, 4 quit, 5 notification clicked, 6 icon activated.</summary>
    private void DesktopAction(int action, string? item) => DispatcherQueue.TryEnqueue(() =>
    {
        switch (action)
        {
            // Going through the property saves the setting and updates the tray through
            // SetKeepConnected.
            case 1: KeepWiFiConnected = !KeepWiFiConnected; break;
            case 2: _ = RunSelectionAsync(automatic: false); break;
            case 3: case 6: SetWindowVisible(true); break;
            // Set before Close so the closing handler sees a real quit.
            case 4: _explicitQuit = true; _window.Close(); break;
            case 5:
                SetWindowVisible(true);
                // The item is the logged entry's "Kind:Address" key; the log is narrowed to the address.
                if (item is not null) ShowLog(item[(item.IndexOf(':') + 1)..]);
                break;
        }
    });

    private bool _logRefreshQueued;

    private void OnEntryLogged(ActivityLogEntry entry)
    {
        // A burst of entries (one scan logs several) gives one refresh of the open log.
        if (_selected == "ActivityLog" && !_logRefreshQueued && _ready)
        {
            _logRefreshQueued = true;
            // Low priority lets the entries logged in the same turn go in before the single
            // refresh. The flag is cleared first, so a later burst queues again.
            DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () => { _logRefreshQueued = false; GuardAsync(RefreshViewAsync); });
        }
        // Entries without a Kind never raise a notification.
        if (_desktop is null || _closing || entry.Kind is null || !ShouldNotify(entry)) return;
        // This is the same "Kind:Address" form that DesktopAction case 5 takes apart.
        var key = entry.Kind + ":" + entry.HotspotAddress;
        _ = _desktop.NotifyLoggedAsync(ActivityLogText.FormatForNotification(entry), key, _lifetime.Token);
    }

    /// <summary>The notification options that pick which logged entries raise a desktop notification.</summary>
    private bool ShouldNotify(ActivityLogEntry entry)
    {
        var settings = _workspace.Data.Settings;
        // A missing name or address is checked as "".
        if (settings.NotifyImportantLoggedEvents && _workspace.IsImportant(entry.HotspotName ?? "", entry.HotspotAddress ?? "")) return true;
        if (ActivityLogEventAnalyzer.IsNotifiedCategoryChange(entry, settings)) return true;
        if (entry.Activity != ActivityLogDeviceActivity.Appeared) return false;
        // Add runs before the option check, so an item is marked known even while notifications
        // for its kind are off. Turning the option on later will not notify it. Items are seeded
        // from the saved profiles at start-up.
        return _knownItems.Add(entry.Kind + ":" + entry.HotspotAddress) && (entry.Kind == WirelessDeviceKind.WiFiNetwork ? settings.NotifyUnknownNetworkFirstAppearance : settings.NotifyUnknownDeviceFirstAppearance);
    }

    /// <summary>Shows or hides the window; returns whether the window is now in the asked state.</summary>
    private bool SetWindowVisible(bool visible)
    {
        try
        {
            // Uno's AppWindow.Hide is not implemented on X11 and its Show maps the window only the
            // first time, so the X11 window itself is withdrawn and mapped again.
            var x11Window = ((Uno.UI.NativeElementHosting.X11NativeWindow)Uno.UI.Xaml.WindowHelper.GetNativeWindow(_window)!).WindowId;
            if (visible)
            {
                X11.XMapRaised(X11.Display, x11Window);
                X11.XFlush(X11.Display);
                _window.AppWindow.Show();
                _window.Activate();
            }
            else { X11.XWithdrawWindow(X11.Display, x11Window, X11.XDefaultScreen(X11.Display)); X11.XFlush(X11.Display); }
            // Updated only when the X11 calls did not throw.
            _windowHidden = !visible;
            return true;
        }
        catch (Exception error)
        {
            ReportStatus(error);
            return false;
        }
    }

    private static class X11
    {
        /// <summary>
        /// Opened once, on the first use of X11, and kept for the life of the process.
        /// </summary>
        internal static readonly nint Display = XOpenDisplay(null);
        [DllImport("libX11.so.6")] private static extern nint XOpenDisplay(string? name);
        [DllImport("libX11.so.6")] internal static extern int XDefaultScreen(nint display);
        [DllImport("libX11.so.6")] internal static extern int XMapRaised(nint display, nint window);
        [DllImport("libX11.so.6")] internal static extern int XWithdrawWindow(nint display, nint window, int screen);
        [DllImport("libX11.so.6")] internal static extern int XFlush(nint display);
    }

    private void Shutdown()
    {
        // Closed can arrive after Closing has already shut down, so this runs only once.
        if (_closing) return;
        _closing = true;
        // Timers stop and handlers detach before Stop, so no scan, refresh or notification starts
        // against a stopped workspace.
        _timer.Stop();
        _countdownTimer.Stop();
        _connectionTimer.Stop();
        _workspace.EntryLogged -= OnEntryLogged;
        _workspace.Locations.Changed -= OnLocationsChanged;
        Localization.Changed -= OnLanguageChanged;
        _workspace.Stop(DateTimeOffset.UtcNow);
        _ = FinishShutdownAsync();
    }

    private async Task FinishShutdownAsync()
    {
        // A failed save does not stop the shutdown.
        try { await _workspace.SaveAsync(CancellationToken.None); } catch { }
        // Busy work (saves, connects) finishes before the lifetime is cancelled. The bus is
        // disposed last because the other services use it.
        await _busy.WhenIdleAsync();
        _lifetime.Cancel();
        if (_desktop is not null) await _desktop.DisposeAsync();
        if (_shortcut is not null) await _shortcut.DisposeAsync();
        await _bus.DisposeAsync();
        // Set only after every disposal has finished.
        _closeReady = true;
    }
}
