/*
 * Holds the preference set that the Linux desktop app saves and restores, plus a source-generated
 * System.Text.Json context for the workspace state record. AppSettings is a plain mutable bag:
 * System.Text.Json builds it with the parameterless constructor and then sets only the properties
 * present in the JSON. Any key missing from a stored document therefore keeps the initializer
 * default shown here. Nothing in this type checks ranges or enum-like strings.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using HotspotObserver.Core;

namespace HotspotObserver.Linux;

[JsonSerializable(typeof(DesktopWorkspaceState))]
internal partial class LegacyUbuntuWorkspaceJson : JsonSerializerContext;

/// <summary>
/// Every property has a public setter so deserialization can fill it, and it can be written
/// straight into the settings entry of a workspace archive.
/// </summary>
internal sealed class AppSettings
{
    /// <summary>
    /// Nullable with no initializer, so a document without this key leaves it null.
    /// </summary>
    public ObservationLocationData? Locations { get; set; }

    public string Language { get; set; } = "en";
    public bool ScanBluetooth { get; set; } = true;
    public bool ScanWiFi { get; set; } = true;
    /// <summary>
    /// Null means no minimum has been set, which differs from any stored number.
    /// </summary>
    public int? OnlineMinimumSignalDbm { get; set; }
    public bool OnlineSortBySignal { get; set; }
    public bool MonitorSignalChanges { get; set; } = true;
    public bool MonitorServiceChanges { get; set; } = true;
    public bool SignalBarChangesOnly { get; set; }
    public bool ForceRealBluetoothScans { get; set; }
    public bool ForceRealWiFiScans { get; set; }
    public bool ObserveAccessibleWiFiOnly { get; set; } = true;
    public bool LegacyUseKnownDevicesOnlyMigration { get; set; }
    public bool StartAutomaticallyAtLogon { get; set; }
    /// <summary>
    /// Defaults to 1 and accepts zero or negative values without complaint.
    /// </summary>
    public int ScanIntervalSeconds { get; set; } = 1;
    /// <summary>
    /// An empty string is the default and is kept as-is.
    /// </summary>
    public string ReselectWiFiHotkey { get; set; } = "";
    public bool KeepWiFiConnected { get; set; }
    public bool AutomaticallySwitchWiFi { get; set; }
    public bool SwitchWiFiOnlyWhenIdle { get; set; } = true;
    public bool AllowOpenWiFiNetworks { get; set; } = true;
    public bool OnlyKnownInternetWiFiNetworks { get; set; }
    public string WiFiRatingWeightMode { get; set; } = "connected";
    /// <summary>
    /// Both threshold defaults come from the shared ObservedThresholds constants, so changing those
    /// constants changes the value for any document that lacks these keys.
    /// </summary>
    public int VolatileThresholdSeconds { get; set; } = ObservedThresholds.DefaultVolatileSeconds;
    public int ReliablePresenceSeconds { get; set; } = ObservedThresholds.DefaultReliableSeconds;
    public string IgnoredEventFilterMode { get; set; } = "disabled";
    public bool NotifyImportantLoggedEvents { get; set; } = true;
    public bool NotifyUnknownNetworkFirstAppearance { get; set; }
    public bool NotifyUnknownDeviceFirstAppearance { get; set; }
    public bool NotifyNetworkOnlineCategoryChanged { get; set; } = true;
    public bool NotifyDeviceOnlineCategoryChanged { get; set; } = true;
    public bool NotifyNetworkObservedCategoryChanged { get; set; } = true;
    public bool NotifyDeviceObservedCategoryChanged { get; set; } = true;
    public bool NotifyOnlineReliableCategoryMemberAdded { get; set; } = true;
    public bool NotifyObservedReliableMemberAdded { get; set; } = true;
    public bool NotifyOnlineReliableCategoryMemberRemoved { get; set; } = true;
    public bool NotifyObservedReliableMemberRemoved { get; set; } = true;
    public string NotificationMode { get; set; } = NotificationModes.SimpleMax;
    public string SoundMode { get; set; } = DesktopNotificationSoundMode.CurrentAndTransition;
    /// <summary>
    /// Nullable bool, so it has three states: true, false, and never stored.
    /// </summary>
    public bool? SuppressSoundsForVolatileHotspots { get; set; }
    /// <summary>
    /// Defaults to 0 because it has no initializer.
    /// </summary>
    public int ActivityLogRetentionMinutes { get; set; }
    public bool KeepActivityLogOnDisk { get; set; } = true;
    /// <summary>
    /// The four geometry values stay null until a position or size is saved.
    /// </summary>
    public int? WindowX { get; set; }
    public int? WindowY { get; set; }
    public int? WindowWidth { get; set; }
    public int? WindowHeight { get; set; }
    public bool WindowMaximized { get; set; }
    public string WindowVisibility { get; set; } = "normal";
    /// <summary>
    /// Null until a splitter position has been stored.
    /// </summary>
    public double? ActivityLogSplitterRatio { get; set; }
}
