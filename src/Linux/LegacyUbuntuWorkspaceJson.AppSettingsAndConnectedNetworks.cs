/*
 * Converts settings and the connected-network store to and from JSON using System.Text.Json
 * metadata that is built ahead of time instead of discovered through reflection. Callers get a
 * JsonTypeInfo through a cached property, which asks Options.GetTypeInfo. The Create_ methods
 * supply metadata for ConnectedNetworkData and ConnectedNetworkRecord: a parameterless constructor
 * delegate, a property initializer that runs only when first needed, and a fast-path serialize
 * handler. Those handlers, like the AppSettings writer here, write straight to a Utf8JsonWriter.
 * They pass nested values to other handlers or to the shared nullable type infos, and take
 * property names from the shared PropName_ fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace HotspotObserver.Linux;

internal partial class LegacyUbuntuWorkspaceJson : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Writes one AppSettings object as JSON in a fixed property order, with no reflection. Most
    /// members are always written. Legacy migration members and the two mode strings appear only
    /// when set, so a file saved from default settings carries no old-format names.
    /// </summary>
    private void AppSettingsSerializeHandler(Utf8JsonWriter writer, AppSettings? value)
    {
        // A null settings instance becomes the JSON literal null rather than an empty object, and
        // nothing else is written for it.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // The property name is written here and the nested handler writes only the value. That
        // handler must emit exactly one JSON value, or the object that follows is malformed.
        writer.WritePropertyName(PropName_Locations);
        ObservationLocationDataSerializeHandler(writer, value.Locations);
        writer.WriteString(PropName_Language, value.Language);
        writer.WriteBoolean(PropName_ScanBluetooth, value.ScanBluetooth);
        writer.WriteBoolean(PropName_ScanWiFi, value.ScanWiFi);
        // Nullable numbers go through the NullableInt32 type info instead of WriteNumber, so a
        // missing value still produces the key with a JSON null. For example,
        // OnlineMinimumSignalDbm null gives "…": null, and -70 gives -70.
        writer.WritePropertyName(PropName_OnlineMinimumSignalDbm);
        JsonSerializer.Serialize<int?>(writer, value.OnlineMinimumSignalDbm, NullableInt32);
        writer.WriteBoolean(PropName_OnlineSortBySignal, value.OnlineSortBySignal);
        writer.WriteBoolean(PropName_MonitorSignalChanges, value.MonitorSignalChanges);
        writer.WriteBoolean(PropName_MonitorServiceChanges, value.MonitorServiceChanges);
        writer.WriteBoolean(PropName_SignalBarChangesOnly, value.SignalBarChangesOnly);
        writer.WriteBoolean(PropName_ForceRealBluetoothScans, value.ForceRealBluetoothScans);
        writer.WriteBoolean(PropName_ForceRealWiFiScans, value.ForceRealWiFiScans);
        writer.WriteBoolean(PropName_ObserveAccessibleWiFiOnly, value.ObserveAccessibleWiFiOnly);
        // The old known-devices flag is written only when true, because the comparison is against
        // default(bool). False omits the key entirely; true adds "UseKnownDevicesOnly": true.
        bool useKnownDevicesOnly = value.LegacyUseKnownDevicesOnlyMigration;
        if (!EqualityComparer<bool>.Default.Equals(default(bool), useKnownDevicesOnly))
        {
            writer.WriteBoolean(PropName_UseKnownDevicesOnly, useKnownDevicesOnly);
        }
        writer.WriteBoolean(PropName_StartAutomaticallyAtLogon, value.StartAutomaticallyAtLogon);
        // ScanIntervalSeconds is written with WriteNumber, so it is a non-nullable numeric member
        // and always appears.
        writer.WriteNumber(PropName_ScanIntervalSeconds, value.ScanIntervalSeconds);
        writer.WriteString(PropName_ReselectWiFiHotkey, value.ReselectWiFiHotkey);
        writer.WriteBoolean(PropName_KeepWiFiConnected, value.KeepWiFiConnected);
        writer.WriteBoolean(PropName_AutomaticallySwitchWiFi, value.AutomaticallySwitchWiFi);
        writer.WriteBoolean(PropName_SwitchWiFiOnlyWhenIdle, value.SwitchWiFiOnlyWhenIdle);
        writer.WriteBoolean(PropName_AllowOpenWiFiNetworks, value.AllowOpenWiFiNetworks);
        writer.WriteBoolean(PropName_OnlyKnownInternetWiFiNetworks, value.OnlyKnownInternetWiFiNetworks);
        writer.WriteString(PropName_WiFiRatingWeightMode, value.WiFiRatingWeightMode);
        writer.WriteNumber(PropName_VolatileThresholdSeconds, value.VolatileThresholdSeconds);
        writer.WriteNumber(PropName_ReliablePresenceSeconds, value.ReliablePresenceSeconds);
        writer.WriteString(PropName_IgnoredEventFilterMode, value.IgnoredEventFilterMode);
        writer.WriteBoolean(PropName_NotifyImportantLoggedEvents, value.NotifyImportantLoggedEvents);
        writer.WriteBoolean(PropName_NotifyUnknownNetworkFirstAppearance, value.NotifyUnknownNetworkFirstAppearance);
        writer.WriteBoolean(PropName_NotifyUnknownDeviceFirstAppearance, value.NotifyUnknownDeviceFirstAppearance);
        writer.WriteBoolean(PropName_NotifyNetworkOnlineCategoryChanged, value.NotifyNetworkOnlineCategoryChanged);
        writer.WriteBoolean(PropName_NotifyDeviceOnlineCategoryChanged, value.NotifyDeviceOnlineCategoryChanged);
        writer.WriteBoolean(PropName_NotifyNetworkObservedCategoryChanged, value.NotifyNetworkObservedCategoryChanged);
        writer.WriteBoolean(PropName_NotifyDeviceObservedCategoryChanged, value.NotifyDeviceObservedCategoryChanged);
        writer.WriteBoolean(PropName_NotifyOnlineReliableCategoryMemberAdded, value.NotifyOnlineReliableCategoryMemberAdded);
        writer.WriteBoolean(PropName_NotifyObservedReliableMemberAdded, value.NotifyObservedReliableMemberAdded);
        writer.WriteBoolean(PropName_NotifyOnlineReliableCategoryMemberRemoved, value.NotifyOnlineReliableCategoryMemberRemoved);
        writer.WriteBoolean(PropName_NotifyObservedReliableMemberRemoved, value.NotifyObservedReliableMemberRemoved);
        // Both mode strings are skipped when null rather than written as JSON null. A reader
        // therefore sees either a string or no key at all.
        string? notificationMode = value.NotificationMode;
        if (notificationMode != null)
        {
            writer.WriteString(PropName_NotificationMode, notificationMode);
        }
        string? soundMode = value.SoundMode;
        if (soundMode != null)
        {
            writer.WriteString(PropName_SoundMode, soundMode);
        }
        // Unlike the legacy bool? member further down, this nullable bool is always written. Its
        // key appears with true, false or null.
        writer.WritePropertyName(PropName_SuppressSoundsForVolatileHotspots);
        JsonSerializer.Serialize<bool?>(writer, value.SuppressSoundsForVolatileHotspots, NullableBoolean);
        writer.WriteNumber(PropName_ActivityLogRetentionMinutes, value.ActivityLogRetentionMinutes);
        writer.WriteBoolean(PropName_KeepActivityLogOnDisk, value.KeepActivityLogOnDisk);
        // The four window geometry values are always emitted, each as a number or JSON null. A
        // window position that has never been stored stays distinguishable from zero.
        writer.WritePropertyName(PropName_WindowX);
        JsonSerializer.Serialize<int?>(writer, value.WindowX, NullableInt32);
        writer.WritePropertyName(PropName_WindowY);
        JsonSerializer.Serialize<int?>(writer, value.WindowY, NullableInt32);
        writer.WritePropertyName(PropName_WindowWidth);
        JsonSerializer.Serialize<int?>(writer, value.WindowWidth, NullableInt32);
        writer.WritePropertyName(PropName_WindowHeight);
        JsonSerializer.Serialize<int?>(writer, value.WindowHeight, NullableInt32);
        writer.WriteBoolean(PropName_WindowMaximized, value.WindowMaximized);
        writer.WriteString(PropName_WindowVisibility, value.WindowVisibility);
        // The splitter ratio goes through the NullableDouble type info, so it follows that type
        // info's number rules and writes null when unset.
        writer.WritePropertyName(PropName_ActivityLogSplitterRatio);
        JsonSerializer.Serialize<double?>(writer, value.ActivityLogSplitterRatio, NullableDouble);
        // Each legacy int? member is written under its old property name only when it has a value.
        // For example, a value of 30 produces "UnstableThresholdSeconds": 30 next to the current
        // VolatileThresholdSeconds key, and null produces nothing.
        int? unstableThresholdSeconds = value.LegacyVolatileThresholdSecondsJsonMigration;
        if (unstableThresholdSeconds.HasValue)
        {
            writer.WritePropertyName(PropName_UnstableThresholdSeconds);
            JsonSerializer.Serialize<int?>(writer, unstableThresholdSeconds, NullableInt32);
        }
        int? stablePresenceSeconds = value.LegacyReliablePresenceSecondsJsonMigration;
        if (stablePresenceSeconds.HasValue)
        {
            writer.WritePropertyName(PropName_StablePresenceSeconds);
            JsonSerializer.Serialize<int?>(writer, stablePresenceSeconds, NullableInt32);
        }
        // The four legacy notification flags follow the same rule as the known-devices flag: only
        // true is written, and false leaves the old key out.
        bool notifyNetworkCurrentCategoryChanged = value.LegacyNotifyNetworkOnlineCategoryChangedJsonMigration;
        if (!EqualityComparer<bool>.Default.Equals(default(bool), notifyNetworkCurrentCategoryChanged))
        {
            writer.WriteBoolean(PropName_NotifyNetworkCurrentCategoryChanged, notifyNetworkCurrentCategoryChanged);
        }
        bool notifyDeviceCurrentCategoryChanged = value.LegacyNotifyDeviceOnlineCategoryChangedJsonMigration;
        if (!EqualityComparer<bool>.Default.Equals(default(bool), notifyDeviceCurrentCategoryChanged))
        {
            writer.WriteBoolean(PropName_NotifyDeviceCurrentCategoryChanged, notifyDeviceCurrentCategoryChanged);
        }
        bool notifyCurrentReliableMemberAdded = value.LegacyNotifyOnlineReliableCategoryMemberAddedJsonMigration;
        if (!EqualityComparer<bool>.Default.Equals(default(bool), notifyCurrentReliableMemberAdded))
        {
            writer.WriteBoolean(PropName_NotifyCurrentReliableMemberAdded, notifyCurrentReliableMemberAdded);
        }
        bool notifyCurrentReliableMemberRemoved = value.LegacyNotifyOnlineReliableCategoryMemberRemovedJsonMigration;
        if (!EqualityComparer<bool>.Default.Equals(default(bool), notifyCurrentReliableMemberRemoved))
        {
            writer.WriteBoolean(PropName_NotifyCurrentReliableMemberRemoved, notifyCurrentReliableMemberRemoved);
        }
        // The legacy bool? member is written under its old name only when HasValue is true. A
        // stored false is therefore still written here, while null is omitted.
        bool? suppressSoundsForUnstableDevices = value.LegacySuppressSoundsForVolatileHotspotsJsonMigration;
        if (suppressSoundsForUnstableDevices.HasValue)
        {
            writer.WritePropertyName(PropName_SuppressSoundsForUnstableDevices);
            JsonSerializer.Serialize<bool?>(writer, suppressSoundsForUnstableDevices, NullableBoolean);
        }
        // Closes the object opened after the null check. Every early exit happens before
        // WriteStartObject, so start and end always pair up.
        writer.WriteEndObject();
    }
    /// <summary>
    /// Resolved once on first access through Options.GetTypeInfo and cached in the property's
    /// backing field. Later reads return the same instance. The cast assumes the options resolve
    /// this type to a JsonTypeInfo of the matching generic type.
    /// </summary>
    public JsonTypeInfo<ConnectedNetworkData> ConnectedNetworkData { get { return field ??= (JsonTypeInfo<ConnectedNetworkData>)Options.GetTypeInfo(typeof(ConnectedNetworkData)); } }
    private JsonTypeInfo<ConnectedNetworkData> Create_ConnectedNetworkData(JsonSerializerOptions options)
    {
        // If the options register a custom converter for this type, the metadata comes from that
        // converter and the object metadata below is never built. OriginatingResolver is still set
        // in both cases.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ConnectedNetworkData>(options, out JsonTypeInfo<ConnectedNetworkData> jsonTypeInfo))
        {
            // Describes the object to the serializer. Instances come from the parameterless
            // constructor, and property metadata is produced lazily by
            // ConnectedNetworkDataPropInit with the same options. Writing uses the fast-path
            // handler instead of per-property metadata.
            JsonObjectInfoValues<ConnectedNetworkData> objectInfo = new()
            {
                ObjectCreator = () => new ConnectedNetworkData(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = (JsonSerializerContext _) => ConnectedNetworkDataPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(ConnectedNetworkData).GetConstructor(
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    [],
                    null),
                SerializeHandler = ConnectedNetworkDataSerializeHandler
            };
            // NumberHandling is cleared so the type inherits the number handling configured on the
            // options rather than carrying its own.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        // Marks this context as the source of the metadata. Metadata the options hand back is then
        // tied to this resolver whichever branch produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] ConnectedNetworkDataPropInit(JsonSerializerOptions options)
    {
        // ConnectedNetworkData exposes a single serialized member, Networks, so the array has one
        // slot.
        var properties = new JsonPropertyInfo[1];
        var info0 = new JsonPropertyInfoValues<List<ConnectedNetworkRecord>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkData),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkData)obj).Networks,
            Setter = static (obj, value) => ((ConnectedNetworkData)obj).Networks = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Networks",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkData).GetProperty("Networks", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(List<ConnectedNetworkRecord>), [], null)
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
        // Both nullability flags are false, so when the options enforce nullable annotations,
        // reading or writing a null Networks list is treated as a violation instead of being
        // accepted.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        return properties;
    }
    /// <summary>
    /// Fast-path writer for the connected-network container. Null becomes JSON null, and otherwise
    /// an object with exactly one key is produced.
    /// </summary>
    private void ConnectedNetworkDataSerializeHandler(Utf8JsonWriter writer, ConnectedNetworkData? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // The Networks key is always written, even when the list is null or empty. The list
        // handler decides how that value looks.
        writer.WritePropertyName(PropName_Networks);
        ListConnectedNetworkRecordSerializeHandler(writer, value.Networks);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Same lazy caching as the container's type info: resolved through Options.GetTypeInfo on
    /// first read, then returned from the backing field.
    /// </summary>
    public JsonTypeInfo<ConnectedNetworkRecord> ConnectedNetworkRecord { get { return field ??= (JsonTypeInfo<ConnectedNetworkRecord>)Options.GetTypeInfo(typeof(ConnectedNetworkRecord)); } }
    private JsonTypeInfo<ConnectedNetworkRecord> Create_ConnectedNetworkRecord(JsonSerializerOptions options)
    {
        // A custom converter registered in the options for ConnectedNetworkRecord takes precedence
        // over the generated object metadata, as with the container type.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ConnectedNetworkRecord>(options, out JsonTypeInfo<ConnectedNetworkRecord> jsonTypeInfo))
        {
            JsonObjectInfoValues<ConnectedNetworkRecord> objectInfo = new()
            {
                ObjectCreator = () => new ConnectedNetworkRecord(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = (JsonSerializerContext _) => ConnectedNetworkRecordPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetConstructor(
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    [],
                    null),
                SerializeHandler = ConnectedNetworkRecordSerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] ConnectedNetworkRecordPropInit(JsonSerializerOptions options)
    {
        // ConnectedNetworkRecord has eight serialized members. The array order sets the order the
        // serializer sees: LocationReviews, Key, Name, Rating, Notes, TechnicalDetails,
        // TechnicalDetailsObservedAt, Sessions.
        var properties = new JsonPropertyInfo[8];
        var info0 = new JsonPropertyInfoValues<Dictionary<string, ConnectedNetworkReview>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).LocationReviews,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).LocationReviews = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LocationReviews",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("LocationReviews", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Dictionary<string, ConnectedNetworkReview>), [], null)
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
        // Marked non-nullable in both directions, so with annotation checking enabled a null
        // dictionary is rejected on read and on write.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).Key,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).Key = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Key",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("Key", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        // Key and Name are both non-nullable strings. Under annotation checking, a JSON null for
        // either is treated as a violation rather than stored.
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).Name,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).Name = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;
        // Rating is an int value type, so no nullability flags are set for it. A JSON null cannot
        // be stored in it, and reading one fails.
        var info3 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).Rating,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).Rating = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Rating",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("Rating", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), [], null)
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
        // The metadata is built for string?, yet both flags below are set false. Under annotation
        // checking, Notes therefore behaves like the non-nullable strings above.
        var info4 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).Notes,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).Notes = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Notes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("Notes", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
        properties[4].IsGetNullable = false;
        properties[4].IsSetNullable = false;
        var info5 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).TechnicalDetails,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).TechnicalDetails = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TechnicalDetails",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("TechnicalDetails", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
        properties[5].IsGetNullable = false;
        properties[5].IsSetNullable = false;
        // TechnicalDetailsObservedAt is a nullable value type. Null round-trips as JSON null, and
        // a set value carries its offset along with the time.
        var info6 = new JsonPropertyInfoValues<DateTimeOffset?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).TechnicalDetailsObservedAt,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).TechnicalDetailsObservedAt = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TechnicalDetailsObservedAt",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("TechnicalDetailsObservedAt", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(DateTimeOffset?), [], null)
        };
        properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
        // Sessions holds a list of ConnectionSession entries. Like the other reference members, it
        // is flagged non-nullable for both get and set.
        var info7 = new JsonPropertyInfoValues<List<ConnectionSession>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ConnectedNetworkRecord),
            Converter = null,
            Getter = static obj => ((ConnectedNetworkRecord)obj).Sessions,
            Setter = static (obj, value) => ((ConnectedNetworkRecord)obj).Sessions = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Sessions",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ConnectedNetworkRecord).GetProperty("Sessions", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(List<ConnectionSession>), [], null)
        };
        properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
        properties[7].IsGetNullable = false;
        properties[7].IsSetNullable = false;
        // The array is returned to the serializer, which calls the initializer only when property
        // metadata is first needed.
        return properties;
    }
}
