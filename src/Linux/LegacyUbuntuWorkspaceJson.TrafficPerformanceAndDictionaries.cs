/*
 * Builds System.Text.Json metadata and direct-write serializers for a traffic-performance record,
 * a wireless device kind enum and its nullable form, and several string-keyed dictionaries. Each
 * public accessor fetches its type info from Options once and caches it in a field. Each Create_
 * method either takes the info that TryGetTypeInfoForRuntimeCustomConverter yields or builds it
 * here, and in both cases stamps this context as OriginatingResolver. Each SerializeHandler writes
 * JSON straight to a Utf8JsonWriter. The dictionary handlers hand each value to the matching
 * per-type handler, so those value handlers must write exactly one complete JSON value.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using HotspotObserver.Core;

namespace HotspotObserver.Linux;
internal partial class LegacyUbuntuWorkspaceJson : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Produces the object metadata for WiFiTrafficPerformance: a parameterless creator for
    /// reading, six property descriptors, and a direct-write handler. The result is stamped with
    /// this context before it is returned.
    /// </summary>
    private JsonTypeInfo<WiFiTrafficPerformance> Create_WiFiTrafficPerformance(JsonSerializerOptions options)
    {
        // If the helper yields a type info, that one is used as is and none of the metadata below
        // is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<WiFiTrafficPerformance>(options, out JsonTypeInfo<WiFiTrafficPerformance>? jsonTypeInfo))
        {
            // Reading creates an empty instance and then assigns properties one by one, so there
            // are no constructor parameters. The property list and the constructor lookup are both
            // passed as callbacks, so they run only when the metadata is first needed.
            JsonObjectInfoValues<WiFiTrafficPerformance> objectInfo = new JsonObjectInfoValues<WiFiTrafficPerformance>
            {
                ObjectCreator = () => new WiFiTrafficPerformance(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => WiFiTrafficPerformancePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(WiFiTrafficPerformance).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = WiFiTrafficPerformanceSerializeHandler
            };
            // CreateObjectInfo binds the options, creator, property callback and write handler
            // into one typed info.
            JsonTypeInfo<WiFiTrafficPerformance> obj = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null value adds no type-level number handling, so the setting in the options
            // applies to the numeric properties.
            obj.NumberHandling = null;
            jsonTypeInfo = obj;
        }
        // Runs on both branches, so the helper's info and the one built here both report this
        // context as their resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns the properties in the same order in which WiFiTrafficPerformanceSerializeHandler
    /// writes them: two long byte counters, then four doubles. JsonPropertyName is null for each
    /// one, so each JSON name comes from PropertyName as shaped by the options' naming policy.
    /// </summary>
    private static JsonPropertyInfo[] WiFiTrafficPerformancePropInit(JsonSerializerOptions options)
    {
        // The first five entries have both getter and setter, so their values are read from and
        // written back to JSON. ActiveMbps, the last entry, has no setter, so a value for it in
        // incoming JSON is not assigned.
        return new JsonPropertyInfo[6]
        {
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WiFiTrafficPerformance),
                Converter = null,
                Getter = (obj) => ((WiFiTrafficPerformance)obj).ReceivedBytes,
                Setter = delegate(object obj, long value)
                {
                    ((WiFiTrafficPerformance)obj).ReceivedBytes = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReceivedBytes",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(WiFiTrafficPerformance).GetProperty("ReceivedBytes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null)
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WiFiTrafficPerformance),
                Converter = null,
                Getter = (obj) => ((WiFiTrafficPerformance)obj).SentBytes,
                Setter = delegate(object obj, long value)
                {
                    ((WiFiTrafficPerformance)obj).SentBytes = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SentBytes",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(WiFiTrafficPerformance).GetProperty("SentBytes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null)
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WiFiTrafficPerformance),
                Converter = null,
                Getter = (obj) => ((WiFiTrafficPerformance)obj).MeasuredSeconds,
                Setter = delegate(object obj, double value)
                {
                    ((WiFiTrafficPerformance)obj).MeasuredSeconds = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MeasuredSeconds",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(WiFiTrafficPerformance).GetProperty("MeasuredSeconds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WiFiTrafficPerformance),
                Converter = null,
                Getter = (obj) => ((WiFiTrafficPerformance)obj).ActiveSeconds,
                Setter = delegate(object obj, double value)
                {
                    ((WiFiTrafficPerformance)obj).ActiveSeconds = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActiveSeconds",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(WiFiTrafficPerformance).GetProperty("ActiveSeconds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WiFiTrafficPerformance),
                Converter = null,
                Getter = (obj) => ((WiFiTrafficPerformance)obj).PeakMbps,
                Setter = delegate(object obj, double value)
                {
                    ((WiFiTrafficPerformance)obj).PeakMbps = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PeakMbps",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(WiFiTrafficPerformance).GetProperty("PeakMbps", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WiFiTrafficPerformance),
                Converter = null,
                Getter = (obj) => ((WiFiTrafficPerformance)obj).ActiveMbps,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActiveMbps",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(WiFiTrafficPerformance).GetProperty("ActiveMbps", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            })
        };
    }

    /// <summary>
    /// Writes the fixed six-member object directly, without going through the property list. A null
    /// instance becomes the JSON literal null. An instance with all fields at zero becomes an
    /// object with six members, each 0.
    /// </summary>
    private void WiFiTrafficPerformanceSerializeHandler(Utf8JsonWriter writer, WiFiTrafficPerformance? value)
    {
        // The null check comes first, so WriteStartObject is never reached for a null value and no
        // open object is left behind.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        // The member names are the pre-built PropName_ fields, so renaming a property means
        // changing both PropInit and these fields.
        writer.WriteStartObject();
        // The long counters are written as JSON integers, so even values beyond 2^53 keep their
        // exact digits.
        writer.WriteNumber(PropName_ReceivedBytes, value.ReceivedBytes);
        writer.WriteNumber(PropName_SentBytes, value.SentBytes);
        // Utf8JsonWriter rejects NaN and infinities for double values, so any of these four
        // doubles holding such a value makes this write throw.
        writer.WriteNumber(PropName_MeasuredSeconds, value.MeasuredSeconds);
        writer.WriteNumber(PropName_ActiveSeconds, value.ActiveSeconds);
        writer.WriteNumber(PropName_PeakMbps, value.PeakMbps);
        // ActiveMbps is read through its getter here, even though reading JSON never sets it.
        writer.WriteNumber(PropName_ActiveMbps, value.ActiveMbps);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Looks up the info on first use and caches it in the field. The cast assumes that
    /// Options.GetTypeInfo returns the info typed for WirelessDeviceKind. Two threads calling this
    /// at once may both run the lookup, and the last one to assign the field wins.
    /// </summary>
    public JsonTypeInfo<WirelessDeviceKind> WirelessDeviceKind => _WirelessDeviceKind ?? (_WirelessDeviceKind = (JsonTypeInfo<WirelessDeviceKind>)Options.GetTypeInfo(typeof(WirelessDeviceKind)));

    /// <summary>
    /// Enums need no property list, so a value info around an enum converter is enough.
    /// </summary>
    private JsonTypeInfo<WirelessDeviceKind> Create_WirelessDeviceKind(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<WirelessDeviceKind>(options, out var jsonTypeInfo2))
        {
            // GetEnumConverter supplies the standard enum converter for these options, which by
            // default writes the member's underlying number rather than its name.
            jsonTypeInfo2 = JsonMetadataServices.CreateValueInfo<WirelessDeviceKind>(options, JsonMetadataServices.GetEnumConverter<WirelessDeviceKind>(options));
        }
        jsonTypeInfo2.OriginatingResolver = this;
        return jsonTypeInfo2;
    }

    /// <summary>
    /// Caches the nullable enum info in the same lazy way as the non-nullable accessor above.
    /// </summary>
    public JsonTypeInfo<WirelessDeviceKind?> NullableWirelessDeviceKind => _NullableWirelessDeviceKind ?? (_NullableWirelessDeviceKind = (JsonTypeInfo<WirelessDeviceKind?>)Options.GetTypeInfo(typeof(WirelessDeviceKind?)));

    /// <summary>
    /// Builds the info for the nullable form of the enum, reusing whatever converter the options
    /// hold for the plain enum.
    /// </summary>
    private JsonTypeInfo<WirelessDeviceKind?> Create_NullableWirelessDeviceKind(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<WirelessDeviceKind?>(options, out var jsonTypeInfo2))
        {
            // The nullable converter wraps the converter that the options resolve for
            // WirelessDeviceKind. A JSON null maps to a null value, and any other token is handed
            // to the inner converter, so a change to the enum's handling carries over here.
            JsonConverter converter = JsonMetadataServices.GetNullableConverter<WirelessDeviceKind>(options);
            jsonTypeInfo2 = JsonMetadataServices.CreateValueInfo<WirelessDeviceKind?>(options, converter);
        }
        jsonTypeInfo2.OriginatingResolver = this;
        return jsonTypeInfo2;
    }

    /// <summary>
    /// Cached accessor for the string-to-bool map, following the same pattern as the enum
    /// accessors.
    /// </summary>
    public JsonTypeInfo<Dictionary<string, bool>> DictionaryStringBoolean => _DictionaryStringBoolean ?? (_DictionaryStringBoolean = (JsonTypeInfo<Dictionary<string, bool>>)Options.GetTypeInfo(typeof(Dictionary<string, bool>)));

    /// <summary>
    /// Dictionary metadata needs only a way to create the map and a write handler.
    /// CreateDictionaryInfo takes the string and bool types as its key and value types.
    /// </summary>
    private JsonTypeInfo<Dictionary<string, bool>> Create_DictionaryStringBoolean(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, bool>>(options, out var jsonTypeInfo2))
        {
            // ObjectCreator starts each read with a new empty dictionary, which incoming entries
            // are then added to.
            JsonCollectionInfoValues<Dictionary<string, bool>> info = new JsonCollectionInfoValues<Dictionary<string, bool>>
            {
                ObjectCreator = () => new Dictionary<string, bool>(),
                SerializeHandler = DictionaryStringBooleanSerializeHandler
            };
            // The key and value types passed here must match the dictionary's own type arguments.
            jsonTypeInfo2 = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, bool>, string, bool>(options, info);
            // Sets no number handling of its own, so the options' setting stays in effect.
            jsonTypeInfo2.NumberHandling = null;
        }
        jsonTypeInfo2.OriginatingResolver = this;
        return jsonTypeInfo2;
    }

    /// <summary>
    /// Writes the map as one JSON object with a true/false member per entry. For example, a map
    /// holding a → true and b → false becomes {"a":true,"b":false}. An empty map becomes {}, and a
    /// null map becomes null.
    /// </summary>
    private void DictionaryStringBooleanSerializeHandler(Utf8JsonWriter writer, Dictionary<string, bool>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // Members come out in the dictionary's own enumeration order, and nothing here sorts them.
        foreach (KeyValuePair<string, bool> item in value)
        {
            // WriteBoolean writes the key and the value in one call, and the writer escapes the
            // key as needed.
            writer.WriteBoolean(item.Key, item.Value);
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// Cached accessor for the map from strings to AccessPointContextEvidence.
    /// </summary>
    public JsonTypeInfo<Dictionary<string, AccessPointContextEvidence>> DictionaryStringAccessPointContextEvidence => _DictionaryStringAccessPointContextEvidence ?? (_DictionaryStringAccessPointContextEvidence = (JsonTypeInfo<Dictionary<string, AccessPointContextEvidence>>)Options.GetTypeInfo(typeof(Dictionary<string, AccessPointContextEvidence>)));

    /// <summary>
    /// Follows the same pattern as the bool map, with AccessPointContextEvidence as the value type
    /// and its own write handler.
    /// </summary>
    private JsonTypeInfo<Dictionary<string, AccessPointContextEvidence>> Create_DictionaryStringAccessPointContextEvidence(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, AccessPointContextEvidence>>(options, out var jsonTypeInfo2))
        {
            JsonCollectionInfoValues<Dictionary<string, AccessPointContextEvidence>> info = new JsonCollectionInfoValues<Dictionary<string, AccessPointContextEvidence>>
            {
                ObjectCreator = () => new Dictionary<string, AccessPointContextEvidence>(),
                SerializeHandler = DictionaryStringAccessPointContextEvidenceSerializeHandler
            };
            jsonTypeInfo2 = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, AccessPointContextEvidence>, string, AccessPointContextEvidence>(options, info);
            jsonTypeInfo2.NumberHandling = null;
        }
        jsonTypeInfo2.OriginatingResolver = this;
        return jsonTypeInfo2;
    }

    /// <summary>
    /// Writes the map as an object keyed by the dictionary keys. Each value is written by
    /// AccessPointContextEvidenceSerializeHandler, not through the type info.
    /// </summary>
    private void DictionaryStringAccessPointContextEvidenceSerializeHandler(Utf8JsonWriter writer, Dictionary<string, AccessPointContextEvidence>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // Iterates in the dictionary's enumeration order, writing one member per entry.
        foreach (KeyValuePair<string, AccessPointContextEvidence> item in value)
        {
            // The property name has to be written before the value handler runs, because that
            // handler writes only the value.
            writer.WritePropertyName(item.Key);
            // The value handler receives the same writer, so the evidence's JSON is nested
            // directly under this key.
            AccessPointContextEvidenceSerializeHandler(writer, item.Value);
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// Cached accessor for the map from strings to AccessPointMobilityEvidence.
    /// </summary>
    public JsonTypeInfo<Dictionary<string, AccessPointMobilityEvidence>> DictionaryStringAccessPointMobilityEvidence => _DictionaryStringAccessPointMobilityEvidence ?? (_DictionaryStringAccessPointMobilityEvidence = (JsonTypeInfo<Dictionary<string, AccessPointMobilityEvidence>>)Options.GetTypeInfo(typeof(Dictionary<string, AccessPointMobilityEvidence>)));

    /// <summary>
    /// Built the same way as the context-evidence map, but typed for AccessPointMobilityEvidence.
    /// </summary>
    private JsonTypeInfo<Dictionary<string, AccessPointMobilityEvidence>> Create_DictionaryStringAccessPointMobilityEvidence(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, AccessPointMobilityEvidence>>(options, out var jsonTypeInfo2))
        {
            JsonCollectionInfoValues<Dictionary<string, AccessPointMobilityEvidence>> info = new JsonCollectionInfoValues<Dictionary<string, AccessPointMobilityEvidence>>
            {
                ObjectCreator = () => new Dictionary<string, AccessPointMobilityEvidence>(),
                SerializeHandler = DictionaryStringAccessPointMobilityEvidenceSerializeHandler
            };
            jsonTypeInfo2 = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, AccessPointMobilityEvidence>, string, AccessPointMobilityEvidence>(options, info);
            jsonTypeInfo2.NumberHandling = null;
        }
        jsonTypeInfo2.OriginatingResolver = this;
        return jsonTypeInfo2;
    }

    /// <summary>
    /// Writes the map as an object keyed by the dictionary keys, handing each value to
    /// AccessPointMobilityEvidenceSerializeHandler. A null map becomes the JSON literal null.
    /// </summary>
    private void DictionaryStringAccessPointMobilityEvidenceSerializeHandler(Utf8JsonWriter writer, Dictionary<string, AccessPointMobilityEvidence>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        foreach (KeyValuePair<string, AccessPointMobilityEvidence> item in value)
        {
            writer.WritePropertyName(item.Key);
            AccessPointMobilityEvidenceSerializeHandler(writer, item.Value);
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// Cached accessor for the map from strings to ConnectedNetworkReview.
    /// </summary>
    public JsonTypeInfo<Dictionary<string, ConnectedNetworkReview>> DictionaryStringConnectedNetworkReview => _DictionaryStringConnectedNetworkReview ?? (_DictionaryStringConnectedNetworkReview = (JsonTypeInfo<Dictionary<string, ConnectedNetworkReview>>)Options.GetTypeInfo(typeof(Dictionary<string, ConnectedNetworkReview>)));

    /// <summary>
    /// Builds dictionary metadata whose write path goes through
    /// DictionaryStringConnectedNetworkReviewSerializeHandler.
    /// </summary>
    private JsonTypeInfo<Dictionary<string, ConnectedNetworkReview>> Create_DictionaryStringConnectedNetworkReview(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, ConnectedNetworkReview>>(options, out var jsonTypeInfo2))
        {
            JsonCollectionInfoValues<Dictionary<string, ConnectedNetworkReview>> info = new JsonCollectionInfoValues<Dictionary<string, ConnectedNetworkReview>>
            {
                ObjectCreator = () => new Dictionary<string, ConnectedNetworkReview>(),
                SerializeHandler = DictionaryStringConnectedNetworkReviewSerializeHandler
            };
            jsonTypeInfo2 = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, ConnectedNetworkReview>, string, ConnectedNetworkReview>(options, info);
            jsonTypeInfo2.NumberHandling = null;
        }
        jsonTypeInfo2.OriginatingResolver = this;
        return jsonTypeInfo2;
    }

    /// <summary>
    /// Writes a name for each entry, then lets ConnectedNetworkReviewSerializeHandler write that
    /// entry's value. An empty map becomes {}.
    /// </summary>
    private void DictionaryStringConnectedNetworkReviewSerializeHandler(Utf8JsonWriter writer, Dictionary<string, ConnectedNetworkReview>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        foreach (KeyValuePair<string, ConnectedNetworkReview> item in value)
        {
            writer.WritePropertyName(item.Key);
            ConnectedNetworkReviewSerializeHandler(writer, item.Value);
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// Cached accessor for the map from strings to LocationAccessPoint.
    /// </summary>
    public JsonTypeInfo<Dictionary<string, LocationAccessPoint>> DictionaryStringLocationAccessPoint => _DictionaryStringLocationAccessPoint ?? (_DictionaryStringLocationAccessPoint = (JsonTypeInfo<Dictionary<string, LocationAccessPoint>>)Options.GetTypeInfo(typeof(Dictionary<string, LocationAccessPoint>)));

    /// <summary>
    /// Follows the same creator-plus-handler pattern as the other dictionary factories above.
    /// </summary>
    private JsonTypeInfo<Dictionary<string, LocationAccessPoint>> Create_DictionaryStringLocationAccessPoint(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, LocationAccessPoint>>(options, out var jsonTypeInfo2))
        {
            JsonCollectionInfoValues<Dictionary<string, LocationAccessPoint>> info = new JsonCollectionInfoValues<Dictionary<string, LocationAccessPoint>>
            {
                ObjectCreator = () => new Dictionary<string, LocationAccessPoint>(),
                SerializeHandler = DictionaryStringLocationAccessPointSerializeHandler
            };
            jsonTypeInfo2 = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, LocationAccessPoint>, string, LocationAccessPoint>(options, info);
            jsonTypeInfo2.NumberHandling = null;
        }
        jsonTypeInfo2.OriginatingResolver = this;
        return jsonTypeInfo2;
    }

    /// <summary>
    /// Writes the map as an object whose members are written by
    /// LocationAccessPointSerializeHandler.
    /// </summary>
    private void DictionaryStringLocationAccessPointSerializeHandler(Utf8JsonWriter writer, Dictionary<string, LocationAccessPoint>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // Entries are written in the order the dictionary enumerates them.
        foreach (KeyValuePair<string, LocationAccessPoint> item in value)
        {
            writer.WritePropertyName(item.Key);
            LocationAccessPointSerializeHandler(writer, item.Value);
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// Cached accessor for the map from strings to lists of strings. It resolves through
    /// Options.GetTypeInfo in the same way as the other accessors.
    /// </summary>
    public JsonTypeInfo<Dictionary<string, List<string>>> DictionaryStringListString => _DictionaryStringListString ?? (_DictionaryStringListString = (JsonTypeInfo<Dictionary<string, List<string>>>)Options.GetTypeInfo(typeof(Dictionary<string, List<string>>)));
}
