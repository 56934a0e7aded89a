/*
 * Supplies System.Text.Json metadata for ObservationLocation and ObservationLocationData inside
 * the LegacyUbuntuWorkspaceJson context, so these types can be serialized without reflection-based
 * discovery. ObservationLocationPropInit describes the nine ObservationLocation properties as
 * getter and setter delegates that the serializer uses when reading and when no direct handler
 * applies. ObservationLocationSerializeHandler is the direct write path and emits the same nine
 * properties in a fixed order, passing the list and dictionary to their own handlers. The
 * ObservationLocationData property caches the type info it gets from Options.GetTypeInfo.
 * Create_ObservationLocationData builds object metadata unless a runtime custom converter supplies
 * it, and in either case sets this context as the originating resolver.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace HotspotObserver.Linux;

internal partial class LegacyUbuntuWorkspaceJson : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the property metadata array for ObservationLocation, one entry per serialized
    /// property, in the same order the serialize handler writes them. The options argument is
    /// passed to every CreatePropertyInfo call, so converter lookup and naming policy for each
    /// property come from that options instance.
    /// </summary>
    private static JsonPropertyInfo[] ObservationLocationPropInit(JsonSerializerOptions options)
    {
        // The length must match the number of slots filled below, because a slot that is never
        // assigned stays null in the returned array.
        JsonPropertyInfo[] properties = new JsonPropertyInfo[9];

        // JsonPropertyName is null, so the JSON name is PropertyName as changed by any naming
        // policy in the options. The setter's null-forgiving operator only silences the compiler
        // and does no runtime check. AttributeProviderFactory finds the property by name and type
        // through reflection, and runs only when something asks for its attributes.
        JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).Id,
            Setter = static (obj, value) => ((ObservationLocation)obj).Id = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        // CreatePropertyInfo joins the delegates above to the options to produce the
        // JsonPropertyInfo that the serializer reads and writes through.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
        // These two flags mark Id as non-nullable for reading and writing. With nullable
        // annotations respected in the options, a null Id on write or a JSON null on read raises
        // an error instead of passing through.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).Name,
            Setter = static (obj, value) => ((ObservationLocation)obj).Name = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Name gets the same non-nullable marking as Id.
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).Notes,
            Setter = static (obj, value) => ((ObservationLocation)obj).Notes = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Notes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("Notes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Notes is also marked non-nullable in both directions, although the direct write path
        // further down writes it without checking.
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;

        // DateTimeOffset is a value type, so null does not apply and this entry and the next set
        // no nullability flags.
        JsonPropertyInfoValues<System.DateTimeOffset> info3 = new JsonPropertyInfoValues<System.DateTimeOffset>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).Created,
            Setter = static (obj, value) => ((ObservationLocation)obj).Created = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Created",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("Created", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(System.DateTimeOffset), global::System.Array.Empty<global::System.Type>(), null),
        };
        // No custom converter or number handling is set, so the built-in DateTimeOffset converter
        // for these options is used.
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

        JsonPropertyInfoValues<System.DateTimeOffset> info4 = new JsonPropertyInfoValues<System.DateTimeOffset>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).LastRecognized,
            Setter = static (obj, value) => ((ObservationLocation)obj).LastRecognized = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LastRecognized",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("LastRecognized", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(System.DateTimeOffset), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

        // Archived is a plain bool that uses the default converter and needs no nullability flags.
        JsonPropertyInfoValues<bool> info5 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).Archived,
            Setter = static (obj, value) => ((ObservationLocation)obj).Archived = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Archived",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("Archived", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

        // Fingerprint is a list of strings. Its element handling comes from whatever type info the
        // options resolve for List<string>.
        JsonPropertyInfoValues<List<string>> info6 = new JsonPropertyInfoValues<List<string>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).Fingerprint,
            Setter = static (obj, value) => ((ObservationLocation)obj).Fingerprint = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Fingerprint",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("Fingerprint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(List<string>), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Only the list reference is marked non-nullable. These flags say nothing about its
        // elements.
        properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
        properties[6].IsGetNullable = false;
        properties[6].IsSetNullable = false;

        // FingerprintOverrides maps string keys to bools, so the keys are written as JSON property
        // names.
        JsonPropertyInfoValues<Dictionary<string, bool>> info7 = new JsonPropertyInfoValues<Dictionary<string, bool>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).FingerprintOverrides,
            Setter = static (obj, value) => ((ObservationLocation)obj).FingerprintOverrides = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "FingerprintOverrides",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("FingerprintOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dictionary<string, bool>), global::System.Array.Empty<global::System.Type>(), null),
        };
        // As with Fingerprint, this flags the dictionary reference itself as non-nullable, not its
        // entries.
        properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
        properties[7].IsGetNullable = false;
        properties[7].IsSetNullable = false;

        JsonPropertyInfoValues<bool> info8 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservationLocation),
            Converter = null,
            Getter = static obj => ((ObservationLocation)obj).UseAutomaticFingerprint,
            Setter = static (obj, value) => ((ObservationLocation)obj).UseAutomaticFingerprint = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UseAutomaticFingerprint",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservationLocation).GetProperty("UseAutomaticFingerprint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

        // The array order here is the property order the metadata reports.
        return properties;
    }

    /// <summary>
    /// Direct write path that bypasses the per-property metadata. All nine properties are always
    /// written, with no ignore conditions or null skipping, and the names come from the PropName_
    /// fields.
    /// </summary>
    private void ObservationLocationSerializeHandler(Utf8JsonWriter writer, ObservationLocation? value)
    {
        // A null reference becomes the JSON literal null rather than an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // If a string value is null, Utf8JsonWriter writes JSON null for it, so Id, Name and Notes
        // can still come out as null here despite their non-nullable metadata.
        writer.WriteString(PropName_Id, value.Id);
        writer.WriteString(PropName_Name, value.Name);
        writer.WriteString(PropName_Notes, value.Notes);
        // The writer formats DateTimeOffset as an ISO 8601 round-trip string, keeping the offset.
        writer.WriteString(PropName_Created, value.Created);
        writer.WriteString(PropName_LastRecognized, value.LastRecognized);
        writer.WriteBoolean(PropName_Archived, value.Archived);
        // The name is written first, and the list handler must then write exactly one JSON value;
        // otherwise the writer would be left expecting a value.
        writer.WritePropertyName(PropName_Fingerprint);
        ListStringSerializeHandler(writer, value.Fingerprint);
        // Same pattern for the dictionary, which the handler writes as a nested object.
        writer.WritePropertyName(PropName_FingerprintOverrides);
        DictionaryStringBooleanSerializeHandler(writer, value.FingerprintOverrides);
        writer.WriteBoolean(PropName_UseAutomaticFingerprint, value.UseAutomaticFingerprint);
        // Closes the object opened above. A missing or extra end call would leave the writer's
        // depth unbalanced.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Lazily fetches and caches the type info. The first read asks Options.GetTypeInfo, and later
    /// reads return the cached field.
    /// </summary>
    public JsonTypeInfo<ObservationLocationData> ObservationLocationData
    {
        // GetTypeInfo returns the non-generic JsonTypeInfo, so the cast recovers the generic form
        // for the requested type.
        get => _ObservationLocationData ??= (JsonTypeInfo<ObservationLocationData>)Options.GetTypeInfo(typeof(ObservationLocationData));
    }

    /// <summary>
    /// Builds ObservationLocationData metadata for the given options. If the options carry a custom
    /// converter for this type, that converter's type info is used instead.
    /// </summary>
    private JsonTypeInfo<ObservationLocationData> Create_ObservationLocationData(JsonSerializerOptions options)
    {
        // When a runtime converter is registered, jsonTypeInfo is already set and the object
        // metadata below is skipped entirely.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ObservationLocationData>(options, out JsonTypeInfo<ObservationLocationData> jsonTypeInfo))
        {
            JsonObjectInfoValues<ObservationLocationData> objectInfo = new JsonObjectInfoValues<ObservationLocationData>
            {
                ObjectCreator = static () => new ObservationLocationData(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ObservationLocationDataPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(ObservationLocationData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = ObservationLocationDataSerializeHandler,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ObservationLocationData>(options, objectInfo);
            // Null means this type defines no number handling of its own and takes the setting
            // from the options.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set after both branches so that, whether or not a custom converter supplied the type
        // info, it reports this context as its resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
