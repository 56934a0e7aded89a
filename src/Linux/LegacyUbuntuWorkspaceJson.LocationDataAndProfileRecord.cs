/*
 * Supplies System.Text.Json metadata and a direct write path for two types,
 * ObservationLocationData and ProfileRecord, so they can be serialized without reflection-based
 * discovery of their members. ObservationLocationDataPropInit describes each of
 * ObservationLocationData's ten properties to the serializer.
 * ObservationLocationDataSerializeHandler writes an instance straight to a Utf8JsonWriter, passing
 * nested values to companion handlers for dictionaries, lists and MobileAccessPointData. For
 * ProfileRecord, the ProfileRecord property resolves its type info once through Options and caches
 * it. Create_ProfileRecord builds that type info unless a custom converter registered at runtime
 * takes precedence, and in either case stamps this context as its origin.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

#nullable enable annotations

#pragma warning disable CS0612, CS0618, CS1591, IDE0059, IDE0060, SYSLIB1100, SYSLIB1101

namespace HotspotObserver.Linux
{
    /// <summary>
    /// Provides strongly-typed members for "LegacyUbuntuWorkspaceJson".
    /// </summary>
    internal partial class LegacyUbuntuWorkspaceJson : JsonSerializerContext, IJsonTypeInfoResolver
    {
        #region JsonPropertyInfo initialization

        /// <summary>
        /// Builds one JsonPropertyInfo per public property of ObservationLocationData. Each is
        /// filled from a JsonPropertyInfoValues record and passed to
        /// JsonMetadataServices.CreatePropertyInfo with the same options. Getters and setters are
        /// static lambdas that cast the boxed object to ObservationLocationData and access the
        /// member directly, so no reflection runs when values are read or written. Reflection is
        /// used only in AttributeProviderFactory, which looks up the PropertyInfo on demand when
        /// attributes are requested.
        /// </summary>
        private static JsonPropertyInfo[] ObservationLocationDataPropInit(JsonSerializerOptions options)
        {
            // The length, ten, must equal the number of entries filled below. A property added
            // without raising it throws IndexOutOfRangeException. A length left larger than the
            // entries filled leaves null slots in the array.
            var properties = new JsonPropertyInfo[10];

            // mobility
            var info0 = new JsonPropertyInfoValues<global::HotspotObserver.Linux.MobileAccessPointData>
            {
                // These flags describe a public, non-virtual instance property. Converter null
                // lets the converter come from the options for the property's type, and
                // IgnoreCondition null leaves the ignore policy to the options. PropertyName is
                // the CLR name, and because JsonPropertyName is null, any renaming comes from the
                // options' naming policy.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).Mobility,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).Mobility = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Mobility",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("Mobility", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::HotspotObserver.Linux.MobileAccessPointData), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The `value!` in the setter only silences the nullable warning at compile time.
            // Whether a null is actually rejected depends on the two flags set next.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::HotspotObserver.Linux.MobileAccessPointData>(options, info0);
            // Marks Mobility as non-nullable for both reading and writing. When the options
            // respect nullable annotations, a null found while serializing or a JSON null met
            // while deserializing raises a JsonException instead of being passed through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // recognitionNetworks
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, global::HotspotObserver.Linux.LocationAccessPoint>>
            {
                // Same shape as Mobility, but for a dictionary of LocationAccessPoint values keyed
                // by string. On the wire the keys become JSON property names.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).RecognitionNetworks,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).RecognitionNetworks = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RecognitionNetworks",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("RecognitionNetworks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<string, global::HotspotObserver.Linux.LocationAccessPoint>), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Like Mobility, this dictionary is flagged non-nullable in both directions, so null
            // is rejected only when the options enforce nullable annotations.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, global::HotspotObserver.Linux.LocationAccessPoint>>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // mobileNetworkNames
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                // MobileNetworkNames and MobileAccessPoints below are both List<string>. Their
                // entries differ only in the getter, setter and names.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).MobileNetworkNames,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).MobileNetworkNames = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MobileNetworkNames",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("MobileNetworkNames", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<string>), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<string>>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // mobileAccessPoints
            var info3 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                // The second List<string> property. It shares the element type with
                // MobileNetworkNames, so both resolve to the same list converter from the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).MobileAccessPoints,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).MobileAccessPoints = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MobileAccessPoints",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("MobileAccessPoints", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<string>), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<string>>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // locations
            var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::HotspotObserver.Linux.ObservationLocation>>
            {
                // A list of ObservationLocation objects. Its elements are described by that type's
                // own metadata rather than here.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).Locations,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).Locations = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Locations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("Locations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::HotspotObserver.Linux.ObservationLocation>), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::HotspotObserver.Linux.ObservationLocation>>(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // detectAutomatically
            var info5 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).DetectAutomatically,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).DetectAutomatically = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DetectAutomatically",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("DetectAutomatically", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // DetectAutomatically is a bool, a value type that cannot hold null. That is why no
            // IsGetNullable or IsSetNullable flags follow, unlike the reference-typed properties.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);

            // promptForNewLocations
            var info6 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).PromptForNewLocations,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).PromptForNewLocations = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PromptForNewLocations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("PromptForNewLocations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // PromptForNewLocations is likewise a value type, so it gets no nullability flags.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);

            // itemLocations
            var info7 = new JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>
            {
                // A dictionary from string to a list of strings. Keys are written as property
                // names and each value as a JSON array.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).ItemLocations,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).ItemLocations = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ItemLocations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("ItemLocations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Flagged non-nullable like the other collections. The flag covers the dictionary
            // itself, not the lists it holds.
            properties[7] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            // importedLegacyProfiles
            var info8 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).ImportedLegacyProfiles,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).ImportedLegacyProfiles = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ImportedLegacyProfiles",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("ImportedLegacyProfiles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // ImportedLegacyProfiles is the third bool. It also gets no nullability flags.
            properties[8] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info8);

            // manualLocationId
            var info9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ObservationLocationData),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ObservationLocationData)obj).ManualLocationId,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ObservationLocationData)obj).ManualLocationId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ManualLocationId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ObservationLocationData).GetProperty("ManualLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // ManualLocationId is the only plain string property. It is marked non-nullable in
            // both directions, so enforcement again depends on the options.
            properties[9] = JsonMetadataServices.CreatePropertyInfo<string>(options, info9);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;

            // The array order follows the order in which the entries were filled, from Mobility at
            // index 0 to ManualLocationId at index 9.
            return properties;
        }

        #endregion

        /// <summary>
        /// Writes an ObservationLocationData directly, with no per-property metadata lookups.
        /// Properties are always emitted in this fixed order and none is skipped. Their names come
        /// from the precomputed PropName_ values rather than from the naming logic used by the
        /// metadata path above.
        /// </summary>
        private void ObservationLocationDataSerializeHandler(Utf8JsonWriter writer, global::HotspotObserver.Linux.ObservationLocationData? value)
        {
            // A null instance becomes the JSON literal null. Returning at once keeps the writer
            // from opening an object that would then never be closed.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Each non-primitive property is written as its name followed by a call to the handler
            // for that value's type. Their order must match the order of the start and end object
            // calls around them.
            writer.WritePropertyName(PropName_Mobility);
            MobileAccessPointDataSerializeHandler(writer, value.Mobility);

            writer.WritePropertyName(PropName_RecognitionNetworks);
            DictionaryStringLocationAccessPointSerializeHandler(writer, value.RecognitionNetworks);

            writer.WritePropertyName(PropName_MobileNetworkNames);
            ListStringSerializeHandler(writer, value.MobileNetworkNames);

            writer.WritePropertyName(PropName_MobileAccessPoints);
            // The same List<string> handler used for MobileNetworkNames serves MobileAccessPoints
            // too.
            ListStringSerializeHandler(writer, value.MobileAccessPoints);

            writer.WritePropertyName(PropName_Locations);
            ListObservationLocationSerializeHandler(writer, value.Locations);

            // Bools use WriteBoolean, which writes the property name and the true or false literal
            // in one call. No separate WritePropertyName step is needed.
            writer.WriteBoolean(PropName_DetectAutomatically, value.DetectAutomatically);

            writer.WriteBoolean(PropName_PromptForNewLocations, value.PromptForNewLocations);

            writer.WritePropertyName(PropName_ItemLocations);
            DictionaryStringListStringSerializeHandler(writer, value.ItemLocations);

            writer.WriteBoolean(PropName_ImportedLegacyProfiles, value.ImportedLegacyProfiles);

            // Utf8JsonWriter.WriteString writes a JSON null when the string is null. So a null
            // ManualLocationId still appears as "…": null rather than being dropped or throwing
            // here.
            writer.WriteString(PropName_ManualLocationId, value.ManualLocationId);

            // Closes the object opened before Mobility. Any early exit between the two would leave
            // the writer unbalanced.
            writer.WriteEndObject();
        }
    
        /// <summary>
        /// Resolves ProfileRecord's metadata on first access through Options.GetTypeInfo, which
        /// consults this context's resolver, then casts it to the typed JsonTypeInfo and caches it
        /// in _ProfileRecord. Later reads return the cached instance without going back to the
        /// options.
        /// </summary>
        public JsonTypeInfo<global::HotspotObserver.Linux.ProfileRecord> ProfileRecord
        {
            get => _ProfileRecord ??= (JsonTypeInfo<global::HotspotObserver.Linux.ProfileRecord>)Options.GetTypeInfo(typeof(global::HotspotObserver.Linux.ProfileRecord));
        }

        /// <summary>
        /// Builds the type info for ProfileRecord. First it asks whether the options carry a
        /// converter for ProfileRecord that was added at runtime. If so, that converter's type info
        /// is used as is and none of the object metadata below is built.
        /// </summary>
        private JsonTypeInfo<global::HotspotObserver.Linux.ProfileRecord> Create_ProfileRecord(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::HotspotObserver.Linux.ProfileRecord>(options, out JsonTypeInfo<global::HotspotObserver.Linux.ProfileRecord> jsonTypeInfo))
            {
                // The object path: instances are made through the parameterless constructor, and
                // no constructor parameters are bound. Properties are described lazily by
                // ProfileRecordPropInit, which reuses the options captured here and ignores the
                // argument the initializer is given.
                var objectInfo = new JsonObjectInfoValues<global::HotspotObserver.Linux.ProfileRecord>
                {
                    // This constructor must stay accessible and parameterless.
                    // ObjectWithParameterizedConstructorCreator is null, so deserialization has no
                    // other way to create a ProfileRecord.
                    ObjectCreator = () => new global::HotspotObserver.Linux.ProfileRecord(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProfileRecordPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),

                    SerializeHandler = ProfileRecordSerializeHandler
                };

                // SerializeHandler, set above, gives the serializer the direct write path of
                // ProfileRecordSerializeHandler, alongside the metadata for the general path.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::HotspotObserver.Linux.ProfileRecord>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Runs on both paths, the runtime-converter one included, so the returned metadata
            // always names this context as the resolver it came from.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}

#pragma warning restore CS0612, CS0618, CS1591, IDE0059, IDE0060, SYSLIB1100, SYSLIB1101
