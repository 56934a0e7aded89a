/*
 * Holds the user preferences saved as JSON, where each property initializer gives the value kept
 * when a key is missing from the file. A partial part of the same class reads older key names,
 * such as UnstableThresholdSeconds and UseKnownDevicesOnly, into separate Legacy properties beside
 * the current ones.
 */
using System.Text.Json.Serialization;

namespace HotspotObserver.Linux;

/// <summary>
/// Persisted user preferences for the Linux observer.
/// </summary>
public sealed partial class AppSettings
{
    public ObservationLocationData Locations { get; set; } = new();
    public string Language { get; set; } = LocalizationManager.SystemLanguageCode;
    public bool ScanBluetooth { get; set; } = true;
    public bool ScanWiFi { get; set; } = true;
    /// <summary>
    /// Nullable, so a file without this key leaves it null rather than zero.
    /// </summary>
    public int? OnlineMinimumSignalDbm { get; set; }
    public bool OnlineSortBySignal { get; set; }
    public bool MonitorSignalChanges { get; set; } = true;
    public bool MonitorServiceChanges { get; set; } = true;
    public bool SignalBarChangesOnly { get; set; }
    public bool ForceRealBluetoothScans { get; set; }
    public bool ForceRealWiFiScans { get; set; }
    public bool ObserveAccessibleWiFiOnly { get; set; }
    /// <summary>Old JSON key, left out of the file while it holds its default.</summary>
    [JsonPropertyName("UseKnownDevicesOnly")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool LegacyUseKnownDevicesOnlyMigration { get; set; }
    public bool StartAutomaticallyAtLogon { get; set; }
    /// <summary>
    /// Has no initializer, so a new instance or a file without the key holds 0.
    /// </summary>
    public int ScanIntervalSeconds { get; set; }
    public string ReselectWiFiHotkey { get; set; } = string.Empty;
    public bool KeepWiFiConnected { get; set; }
    public bool AutomaticallySwitchWiFi { get; set; }
    public bool SwitchWiFiOnlyWhenIdle { get; set; } = true;
    public bool AllowOpenWiFiNetworks { get; set; }
    public bool OnlyKnownInternetWiFiNetworks { get; set; }
    public string WiFiRatingWeightMode { get; set; } = WiFiRatingCalculator.DefaultWeightMode;
    /// <summary>
    /// Current home of the 45-second default; the old UnstableThresholdSeconds key is read into a
    /// separate nullable property instead of here.
    /// </summary>
    public int VolatileThresholdSeconds { get; set; } = 45;
    /// <summary>
    /// Likewise, the old StablePresenceSeconds key lands in its own nullable property, not here.
    /// </summary>
    public int ReliablePresenceSeconds { get; set; } = 120;
    public string IgnoredEventFilterMode { get; set; } = IgnoredEventFilter.ModeNone;
    public bool NotifyImportantLoggedEvents { get; set; }
    public bool NotifyUnknownNetworkFirstAppearance { get; set; } = true;
    public bool NotifyUnknownDeviceFirstAppearance { get; set; } = true;
    public bool NotifyNetworkOnlineCategoryChanged { get; set; }
    public bool NotifyDeviceOnlineCategoryChanged { get; set; }
    public bool NotifyNetworkObservedCategoryChanged { get; set; }
    public bool NotifyDeviceObservedCategoryChanged { get; set; }
    public bool NotifyOnlineReliableCategoryMemberAdded { get; set; } = true;
    public bool NotifyObservedReliableMemberAdded { get; set; }
    public bool NotifyOnlineReliableCategoryMemberRemoved { get; set; } = true;
    public bool NotifyObservedReliableMemberRemoved { get; set; }
    /// <summary>
    /// For a string, WhenWritingDefault drops the key only when the value is null; the initializer
    /// is not null, so a new instance still writes it.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string NotificationMode { get; set; } = NotificationModes.Extended;
    /// <summary>
    /// The same null-only omission applies here; this one is declared nullable, so null can also be
    /// read back from the file.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string? SoundMode { get; set; } = NotificationSoundModes.EventSoundsPerSeverity;
    /// <summary>
    /// Nullable, so an unset value stays apart from an explicit false.
    /// </summary>
    public bool? SuppressSoundsForVolatileHotspots { get; set; }
    /// <summary>
    /// The explicit 0 equals the int default, so it changes nothing compared to leaving it out.
    /// </summary>
    public int ActivityLogRetentionMinutes { get; set; } = 0;
    public bool KeepActivityLogOnDisk { get; set; }
    /// <summary>Saved observation window X offset; <c>null</c> = OS default.</summary>
    public int? WindowX { get; set; }
    /// <summary>Saved observation window Y offset; <c>null</c> = OS default.</summary>
    public int? WindowY { get; set; }
    /// <summary>Saved observation window width; <c>null</c> = OS default.</summary>
    public int? WindowWidth { get; set; }
    /// <summary>Saved observation window height; <c>null</c> = OS default.</summary>
    public int? WindowHeight { get; set; }
    public bool WindowMaximized { get; set; }
    public string WindowVisibility { get; set; } = WindowVisibilityState.Visible;
    /// <summary>
    /// Null until a ratio has been saved.
    /// </summary>
    public double? ActivityLogSplitterRatio { get; set; }
}
