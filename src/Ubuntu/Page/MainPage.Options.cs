using System.Diagnostics;
using HotspotObserver.Linux;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// What the Options and About tabs bind to (the page is their DataContext): each option reads and
/// writes the workspace settings and is saved on change; the About tab shows LinuxUpdateService.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>
    /// Combo boxes show Label and bind Value, which is an int or a string depending on the option.
    /// </summary>
    public sealed record OptionItem(string Label, object Value);

    private AppSettings Settings => _workspace.Data.Settings;

    /// <summary>
    /// CallerMemberName gives the property's name when this is called from its setter.
    /// OptionChanged runs only once the page is ready, so values set during start-up are not saved.
    /// </summary>
    private void SetOption(Action<AppSettings> set, bool automation = false, [System.Runtime.CompilerServices.CallerMemberName] string? name = null)
    {
        set(Settings);
        Notify(name);
        if (automation) _automation.OptionsChanged();
        if (_ready) OptionChanged();
    }

    /// <summary>
    /// The tray's keep-connected state follows this option as well.
    /// </summary>
    public bool KeepWiFiConnected { get => Settings.KeepWiFiConnected; set { SetOption(s => s.KeepWiFiConnected = value, true); _desktop?.SetKeepConnected(value); } }
    public bool AutomaticallySwitchWiFi { get => Settings.AutomaticallySwitchWiFi; set => SetOption(s => s.AutomaticallySwitchWiFi = value, true); }
    public bool SwitchWiFiOnlyWhenIdle { get => Settings.SwitchWiFiOnlyWhenIdle; set => SetOption(s => s.SwitchWiFiOnlyWhenIdle = value, true); }
    public bool AllowOpenWiFiNetworks { get => Settings.AllowOpenWiFiNetworks; set => SetOption(s => s.AllowOpenWiFiNetworks = value, true); }
    public bool OnlyKnownInternetWiFiNetworks { get => Settings.OnlyKnownInternetWiFiNetworks; set => SetOption(s => s.OnlyKnownInternetWiFiNetworks = value, true); }
    public OptionItem[] WiFiRatingWeightOptions { get; } = NetworkRecommendations.WeightModes.Select(mode => new OptionItem(mode, mode)).ToArray();
    /// <summary>
    /// Typed object for combo binding; anything other than a string, such as null from a cleared
    /// selection, is ignored.
    /// </summary>
    public object WiFiRatingWeightMode { get => Settings.WiFiRatingWeightMode; set { if (value is string mode) SetOption(s => s.WiFiRatingWeightMode = mode); } }
    public bool KeepActivityLogOnDiskOption { get => Settings.KeepActivityLogOnDisk; set => SetOption(s => s.KeepActivityLogOnDisk = value); }
    public bool StartAutomaticallyAtLogonOption
    {
        get => Settings.StartAutomaticallyAtLogon;
        set
        {
            // If registering the logon start fails, the message is shown, but the setting is still
            // stored.
            try { LinuxStartup.SetEnabled(value); LogonStartupStatus = ""; }
            catch (Exception error) { LogonStartupStatus = error.Message; }
            SetOption(s => s.StartAutomaticallyAtLogon = value);
            Notify(nameof(LogonStartupStatus));
        }
    }
    public string LogonStartupStatus { get; private set; } = "";
    public bool ForceRealBluetoothScansOption { get => Settings.ForceRealBluetoothScans; set => SetOption(s => s.ForceRealBluetoothScans = value); }
    public bool ForceRealWiFiScansOption { get => Settings.ForceRealWiFiScans; set => SetOption(s => s.ForceRealWiFiScans = value); }
    public bool ObserveAccessibleWiFiOnly { get => Settings.ObserveAccessibleWiFiOnly; set => SetOption(s => s.ObserveAccessibleWiFiOnly = value); }
    public bool MonitorSignalChanges { get => Settings.MonitorSignalChanges; set => SetOption(s => s.MonitorSignalChanges = value); }
    public bool SignalBarChangesOnly { get => Settings.SignalBarChangesOnly; set => SetOption(s => s.SignalBarChangesOnly = value); }
    public bool MonitorServiceChanges { get => Settings.MonitorServiceChanges; set => SetOption(s => s.MonitorServiceChanges = value); }
    public bool NotifyImportantLoggedEvents { get => Settings.NotifyImportantLoggedEvents; set => SetOption(s => s.NotifyImportantLoggedEvents = value); }
    public bool NotifyUnknownNetworkFirstAppearance { get => Settings.NotifyUnknownNetworkFirstAppearance; set => SetOption(s => s.NotifyUnknownNetworkFirstAppearance = value); }
    public bool NotifyUnknownDeviceFirstAppearance { get => Settings.NotifyUnknownDeviceFirstAppearance; set => SetOption(s => s.NotifyUnknownDeviceFirstAppearance = value); }
    public bool NotifyNetworkOnlineCategoryChanged { get => Settings.NotifyNetworkOnlineCategoryChanged; set => SetOption(s => s.NotifyNetworkOnlineCategoryChanged = value); }
    public bool NotifyDeviceOnlineCategoryChanged { get => Settings.NotifyDeviceOnlineCategoryChanged; set => SetOption(s => s.NotifyDeviceOnlineCategoryChanged = value); }
    public bool NotifyNetworkObservedCategoryChanged { get => Settings.NotifyNetworkObservedCategoryChanged; set => SetOption(s => s.NotifyNetworkObservedCategoryChanged = value); }
    public bool NotifyDeviceObservedCategoryChanged { get => Settings.NotifyDeviceObservedCategoryChanged; set => SetOption(s => s.NotifyDeviceObservedCategoryChanged = value); }
    public bool NotifyOnlineReliableCategoryMemberAdded { get => Settings.NotifyOnlineReliableCategoryMemberAdded; set => SetOption(s => s.NotifyOnlineReliableCategoryMemberAdded = value); }
    public bool NotifyObservedReliableMemberAdded { get => Settings.NotifyObservedReliableMemberAdded; set => SetOption(s => s.NotifyObservedReliableMemberAdded = value); }
    public bool NotifyOnlineReliableCategoryMemberRemoved { get => Settings.NotifyOnlineReliableCategoryMemberRemoved; set => SetOption(s => s.NotifyOnlineReliableCategoryMemberRemoved = value); }
    public bool NotifyObservedReliableMemberRemoved { get => Settings.NotifyObservedReliableMemberRemoved; set => SetOption(s => s.NotifyObservedReliableMemberRemoved = value); }

    /// <summary>
    /// Values under 60 are labelled in seconds and others in whole minutes: 1 gives "1 s", 300 "5
    /// min", 900 "15 min".
    /// </summary>
    public OptionItem[] ScanIntervalOptions { get; } = Seconds(1, 10, 20, 30, 60, 300, 900);
    public object ScanIntervalSeconds { get => Settings.ScanIntervalSeconds; set { if (value is int seconds) SetOption(s => s.ScanIntervalSeconds = seconds); } }
    public OptionItem[] VolatileThresholdOptions { get; } = Seconds(15, 30, 45, 60, 120, 300);
    public object VolatileThresholdSeconds { get => Settings.VolatileThresholdSeconds; set { if (value is int seconds) SetOption(s => s.VolatileThresholdSeconds = seconds); } }
    public OptionItem[] ReliablePresenceOptions { get; } = Seconds(60, 120, 300, 600, 1800, 3600);
    public object ReliablePresenceSeconds { get => Settings.ReliablePresenceSeconds; set { if (value is int seconds) SetOption(s => s.ReliablePresenceSeconds = seconds); } }
    public OptionItem[] IgnoredEventFilterOptions { get; } = IgnoredEventFilter.Modes.Select(mode => new OptionItem(mode, mode)).ToArray();
    public object IgnoredEventFilterMode { get => Settings.IgnoredEventFilterMode; set { if (value is string mode) SetOption(s => s.IgnoredEventFilterMode = mode); } }
    /// <summary>
    /// Values are in minutes: 1440 = 24 × 60, 10080 = 7 × 1440, 43200 = 30 × 1440, and 0 keeps
    /// everything.
    /// </summary>
    public OptionItem[] ActivityLogRetentionOptions { get; } = [new("keep all", 0), new("1 h", 60), new("1 day", 1440), new("7 days", 10080), new("30 days", 43200)];
    public object ActivityLogRetentionMinutes { get => Settings.ActivityLogRetentionMinutes; set { if (value is int minutes) SetOption(s => s.ActivityLogRetentionMinutes = minutes); } }

    private static OptionItem[] Seconds(params int[] values)
        => values.Select(value => new OptionItem(value < 60 ? $"{value} s" : $"{value / 60} min", value)).ToArray();

    public LanguageOption[] LanguageOptions { get; private set; } = [];
    public LanguageOption? SelectedLanguage
    {
        // A stored tag that matches no option shows the first option.
        get => LanguageOptions.FirstOrDefault(option => option.Tag == _workspace.Data.Language) ?? LanguageOptions.FirstOrDefault();
        set
        {
            // Rebuilding the list re-selects the current tag; that is ignored here and changes
            // nothing.
            if (value is null || value.Tag == _workspace.Data.Language) return;
            _workspace.Data.Language = value.Tag;
            LanguageChangeMessage = value.Label;
            Notify(nameof(LanguageChangeMessage));
            // Queued, so the language switch runs after this selection change completes. The
            // current UI culture is passed as the fallback candidate.
            DispatcherQueue.TryEnqueue(() => Localization.Initialize(Localization.ResolveLanguage(value.Tag, [System.Globalization.CultureInfo.CurrentUICulture.Name])));
            if (_ready) OptionChanged();
        }
    }
    public string LanguageChangeMessage { get; private set; } = "";

    private void RefreshLanguageOptions()
    {
        // Rebuilt from the neutral cultures each time. SelectedLanguage is notified after
        // LanguageOptions so the combo finds its item in the new list.
        LanguageOptions = DesktopLanguageOptions.Create(System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures).Select(culture => culture.Name));
        FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        Notify(nameof(LanguageOptions));
        Notify(nameof(SelectedLanguage));
    }

    /// <summary>Radio and automation options that act at once besides being saved.</summary>
    private void ConfigureOptions()
    {
        RefreshLanguageOptions();
        foreach (var hotkey in new[] { "Ctrl+Alt+W", "Ctrl+Alt+R", "Super+W" }) WiFiHotkeyCombo.Items.Add(hotkey);
        WiFiHotkeyCombo.SelectedItem = Settings.ReselectWiFiHotkey; // an empty setting is no shortcut: nothing is shown
        // The checkbox has already updated ScanWiFiOption, so the setting copies that value.
        // Observation of that kind is then interrupted.
        ScanWiFiCheckBox.Click += (_, _) => { Settings.ScanWiFi = ScanWiFiOption; Notify(nameof(ScanWiFiOption)); _workspace.Interrupt(WirelessDeviceKind.WiFiNetwork); OptionChanged(); };
        ScanBluetoothCheckBox.Click += (_, _) => { Settings.ScanBluetooth = ScanBluetoothOption; Notify(nameof(ScanBluetoothOption)); _workspace.Interrupt(WirelessDeviceKind.Bluetooth); OptionChanged(); };
        // Applied only strictly between 0 and 1: 0.3 gives 0.3 and 0.7, while null, 0 or 1 keep
        // the default layout.
        if (Settings.ActivityLogSplitterRatio is { } ratio and > 0 and < 1) SetLogSplit(ratio, 1 - ratio);
    }

    private void OnLanguageDropDownOpened(object sender, object e) => RefreshLanguageOptions();

    private void OnWindowsLanguageSettingsClicked(object sender, RoutedEventArgs e)
    {
        // The program is run directly with "region" as its argument; if it cannot start, that is
        // reported.
        try { Process.Start(new ProcessStartInfo("gnome-control-center", "region") { UseShellExecute = false })?.Dispose(); }
        catch (Exception error) { ReportStatus(error); }
    }

    private async void OnContributeTranslationClicked(object sender, RoutedEventArgs e) => await GuardAsync(ShowTranslationContributionAsync);

    private void OnWiFiHotkeyChanged(object sender, SelectionChangedEventArgs e)
    {
        // This skips the selection set by ConfigureOptions before ready, the null set by a reset,
        // and an unchanged hotkey.
        if (!_ready || WiFiHotkeyCombo.SelectedItem is not string hotkey || hotkey == Settings.ReselectWiFiHotkey) return;
        Settings.ReselectWiFiHotkey = hotkey;
        _desktop?.SetReselectWiFiHotkey(hotkey);
        if (_shortcut is not null) GuardAsync(() => _shortcut.BindAsync(hotkey, _lifetime.Token));
        OptionChanged();
    }

    /// <summary>Every option back to its default; places, window placement and language stay.</summary>
    private void OnResetOptionsToDefaultClicked(object sender, RoutedEventArgs e)
    {
        // The default is no shortcut: none is shown, and the portal session that bound one is closed.
        WiFiHotkeyCombo.SelectedItem = null;
        _desktop?.SetReselectWiFiHotkey("");
        // A fresh, unbound shortcut replaces the old one before the old one is disposed, so
        // _shortcut never refers to a disposed object.
        if (_shortcut is { } bound) { _shortcut = NewShortcut(); GuardAsync(() => bound.DisposeAsync().AsTask()); }
        var old = Settings;
        // New defaults are created with only the listed fields carried over; from here on Settings
        // reads this new object.
        _workspace.Data.Settings = new AppSettings
        {
            Locations = old.Locations, Language = old.Language, WindowX = old.WindowX, WindowY = old.WindowY, WindowWidth = old.WindowWidth,
            WindowHeight = old.WindowHeight, WindowMaximized = old.WindowMaximized, WindowVisibility = old.WindowVisibility,
        };
        // These go through the setters so their side effects run: the logon registration and the
        // tray state.
        ScanWiFiOption = Settings.ScanWiFi;
        ScanBluetoothOption = Settings.ScanBluetooth;
        StartAutomaticallyAtLogonOption = Settings.StartAutomaticallyAtLogon;
        KeepWiFiConnected = Settings.KeepWiFiConnected;
        _automation.OptionsChanged();
        // An empty property name tells XAML bindings that every property changed.
        Notify(string.Empty);
        OptionChanged();
    }

    // About.

    public string AboutVersionText => PreviewRelease.WindowTitle;
    /// <summary>
    /// _aboutUpdateStatus overrides the service status until a manual check clears it.
    /// </summary>
    public string AboutUpdateStatus => _aboutUpdateStatus ?? _updates?.Status ?? "";
    /// <summary>
    /// "g" is the short date and time of the current culture, in local time.
    /// </summary>
    public string AboutUpdateCheckTime => _updates?.LastChecked is { } checkedAt ? checkedAt.LocalDateTime.ToString("g") : "";
    public string AboutDisplayedUpdateGlyph => _updates?.Glyph ?? "\uE895";
    public string AboutUpdateProgressText => _updates?.ProgressText ?? "";
    public Visibility AboutUpdateProgressTextVisibility => string.IsNullOrEmpty(AboutUpdateProgressText) ? Visibility.Collapsed : Visibility.Visible;
    public string AboutRefreshActionText => _refreshingAbout ? "Checking…" : "Check for updates";
    public string InstallUpdateText => "Install update";
    public string InstallUpdateToolTip => _readyUpdatePath ?? "";
    public Visibility InstallUpdateVisibility => _readyUpdatePath is null ? Visibility.Collapsed : Visibility.Visible;
    public bool IsInstallUpdateEnabled => _readyUpdatePath is not null && !_startingUpdate;
    public string ChannelUsageAboutText => "Channel usage: the number of visible access points per band and channel.";

    private void StartUpdates()
    {
        if (_updates is not null) return;
        // An assembly without a version is treated as 1.0.0.0.
        var version = typeof(App).Assembly.GetName().Version ?? new Version(1, 0, 0, 0);
        _updates = new LinuxUpdateService(_bus, version, Path.Combine(AppDataPaths.Directory, "Updates"));
        // Service events are marshalled to the dispatcher before touching bound properties.
        _updates.Changed += _ => DispatcherQueue.TryEnqueue(UpdatePresentation);
        _updates.Failed += error => DispatcherQueue.TryEnqueue(() => LogStatus(error.Message, true));
        CheckUpdateForCheckAsync = CheckUpdateAsync;
        LaunchUpdateForCheckAsync = LaunchUpdateAsync;
        // In UI check mode the service and the check hooks exist, but no checks are started.
        if (!_uiCheckMode) _updates.Start();
    }

    private void UpdatePresentation()
    {
        _readyUpdatePath = _updates?.ReadyPath;
        foreach (var name in new[] { nameof(AboutUpdateStatus), nameof(AboutUpdateCheckTime), nameof(AboutDisplayedUpdateGlyph), nameof(AboutUpdateProgressText),
                     nameof(AboutUpdateProgressTextVisibility), nameof(AboutRefreshActionText), nameof(InstallUpdateToolTip), nameof(InstallUpdateVisibility), nameof(IsInstallUpdateEnabled) })
            Notify(name);
    }

    private async Task CheckUpdateAsync()
    {
        // _refreshingAbout blocks a second check and drives the button text.
        if (_updates is null || _refreshingAbout) return;
        _refreshingAbout = true;
        _aboutUpdateStatus = null;
        UpdatePresentation();
        // The finally block resets the flag even when the check throws; the exception reaches
        // GuardAsync in the click handler.
        try { await _updates.CheckAsync(_lifetime.Token, wait: true, userInitiated: true); }
        finally
        {
            _refreshingAbout = false;
            UpdatePresentation();
        }
    }

    private async Task<bool> LaunchUpdateAsync(CancellationToken token)
    {
        // While starting, IsInstallUpdateEnabled is false and a second launch returns false.
        if (_updates is null || _startingUpdate) return false;
        _startingUpdate = true;
        UpdatePresentation();
        try { return await _updates.LaunchInstallerAsync(token); }
        finally
        {
            _startingUpdate = false;
            UpdatePresentation();
        }
    }

    private async void OnRefreshAboutClicked(object sender, RoutedEventArgs e) => await GuardAsync(CheckUpdateAsync);

    private async void OnInstallReadyUpdateClicked(object sender, RoutedEventArgs e) => await GuardAsync(async () =>
    {
        // The app quits only when the installer reports that it started.
        if (await LaunchUpdateAsync(_lifetime.Token))
        {
            _explicitQuit = true;
            _window.Close();
        }
    });

    private void OnContactEmailClicked(object sender, RoutedEventArgs e)
    {
        // xdg-open with an empty mailto: opens the default mail handler without an address.
        try { Process.Start(new ProcessStartInfo("xdg-open", "mailto:") { UseShellExecute = false })?.Dispose(); }
        catch (Exception error) { ReportStatus(error); }
    }
}
