using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace HotspotObserver.Linux;

/// <summary>
/// Legacy JSON keys: persisted keys the current model no longer names,
/// kept readable so an old settings.json can still migrate. Each is left out of the file while it holds its default.
/// </summary>
public sealed partial class AppSettings
{
    /// <summary>
    /// Reads the old key name into a separate property; values from here are meant to move into the
    /// current property.
    /// </summary>
    [JsonPropertyName("UnstableThresholdSeconds")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public int? LegacyVolatileThresholdSecondsJsonMigration { get; set; }

    /// <summary>
    /// Null shows the old key was absent from the file, so a real zero stays distinct from "not
    /// present".
    /// </summary>
    [JsonPropertyName("StablePresenceSeconds")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public int? LegacyReliablePresenceSecondsJsonMigration { get; set; }

    /// <summary>
    /// Only true gets written back, since false is the default and is skipped on write.
    /// </summary>
    [JsonPropertyName("NotifyNetworkCurrentCategoryChanged")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool LegacyNotifyNetworkOnlineCategoryChangedJsonMigration { get; set; }

    [JsonPropertyName("NotifyDeviceCurrentCategoryChanged")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool LegacyNotifyDeviceOnlineCategoryChangedJsonMigration { get; set; }

    [JsonPropertyName("NotifyCurrentReliableMemberAdded")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool LegacyNotifyOnlineReliableCategoryMemberAddedJsonMigration { get; set; }

    [JsonPropertyName("NotifyCurrentReliableMemberRemoved")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool LegacyNotifyOnlineReliableCategoryMemberRemovedJsonMigration { get; set; }

    /// <summary>
    /// Nullable like the current property, so an old file's explicit false still comes through.
    /// </summary>
    [JsonPropertyName("SuppressSoundsForUnstableDevices")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool? LegacySuppressSoundsForVolatileHotspotsJsonMigration { get; set; }
}
