using System.Text.Json.Serialization;

namespace HotspotObserver.Linux
{
    internal partial class LegacyUbuntuWorkspaceJson : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Builds the property contracts used when reading a ProfileRecord and by any path that
        /// does not use the handwritten writer below. The array length of 11 must equal the number
        /// of slots filled: a smaller array throws IndexOutOfRangeException, and a larger one
        /// leaves null entries. Slot order is also the property order in the contract.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProfileRecordPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[11];

            // Kind has no converter of its own, so its JSON form comes from whatever contract the
            // options resolve for WirelessDeviceKind. The writer below uses that same contract, so
            // reading and writing agree on one format.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::HotspotObserver.Linux.WirelessDeviceKind>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Kind,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Kind = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Kind",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Kind", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::HotspotObserver.Linux.WirelessDeviceKind), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Key,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Key = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Key", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Marks Key as non-nullable in both directions. When the options respect nullable
            // annotations, a JSON null for Key throws on read, and a null Key throws on write.
            // Otherwise these flags change nothing, and the null-forgiving setter above lets null
            // through.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Name,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Address,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Address = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Address",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Address", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Services,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Services = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Services",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Services", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // A DateTimeOffset is read and written as an ISO 8601 string with its offset, so the
            // offset survives a round trip. For example, a value of 2:30 PM at +02:00 comes back
            // at +02:00, not converted to UTC.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTimeOffset>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).LastSeen,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).LastSeen = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LastSeen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("LastSeen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTimeOffset), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Annotation,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Annotation = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Annotation",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Annotation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            // Important and Ignored are plain bools. If either is missing from the JSON, it keeps
            // the value the parameterless constructor gave it, which is false unless the type sets
            // another default.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Important,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Important = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Important",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Important", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).Ignored,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).Ignored = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Ignored",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("Ignored", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);

            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).OnlineCategory,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).OnlineCategory = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OnlineCategory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("OnlineCategory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;

            // This slot reads an older category field. In JSON it is named "CurrentCategory",
            // while the C# property has a different name, so files that only carry
            // "CurrentCategory" still load into it.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.ProfileRecord),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.ProfileRecord)obj).LegacyOnlineCategoryJsonMigration,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.ProfileRecord)obj).LegacyOnlineCategoryJsonMigration = value!,
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingDefault,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LegacyOnlineCategoryJsonMigration",
                JsonPropertyName = "CurrentCategory",
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.ProfileRecord).GetProperty("LegacyOnlineCategoryJsonMigration", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info10);

            return properties;
        }

        /// <summary>
        /// This writer is used instead of the property contracts whenever the options allow the
        /// fast path. Property names, order and null handling here must stay in step with
        /// ProfileRecordPropInit, or output will differ depending on which path runs.
        /// </summary>
        private void ProfileRecordSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::HotspotObserver.Linux.ProfileRecord? value)
        {
            // A null record is written as the JSON literal null rather than an empty object, so a
            // reader gets null back, not a default-filled record.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Kind goes through the WirelessDeviceKind contract instead of a direct write, so any
            // converter registered for that type is honoured here too.
            writer.WritePropertyName(PropName_Kind);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Kind, this.WirelessDeviceKind);
            // The strings are written as they stand. A null Key, Name, Address, Services,
            // Annotation or OnlineCategory comes out as JSON null. No null check is made on this
            // path, even though the contracts mark these properties non-nullable.
            writer.WriteString(PropName_Key, value.Key);
            writer.WriteString(PropName_Name, value.Name);
            writer.WriteString(PropName_Address, value.Address);
            writer.WriteString(PropName_Services, value.Services);
            // Written as an ISO 8601 string with offset, matching how the contract reads it back.
            writer.WriteString(PropName_LastSeen, value.LastSeen);
            writer.WriteString(PropName_Annotation, value.Annotation);
            writer.WriteBoolean(PropName_Important, value.Important);
            writer.WriteBoolean(PropName_Ignored, value.Ignored);
            writer.WriteString(PropName_OnlineCategory, value.OnlineCategory);
            // This matches WhenWritingDefault on the contract. "CurrentCategory" is emitted only
            // when the older field is non-null, so a record that was never migrated writes nine or
            // ten keys as usual, plus this one only when present.
            if (value.LegacyOnlineCategoryJsonMigration is { } legacyOnlineCategoryJsonMigrationValue)
            {
                writer.WriteString(PropName_CurrentCategory, legacyOnlineCategoryJsonMigrationValue);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::HotspotObserver.Linux.WiFiObservationContext> WiFiObservationContext
        {
            // Resolves the contract on first use and caches it in the field. Two threads racing
            // here can each run the lookup, and both end up storing a contract for the same
            // options.
            get => _WiFiObservationContext ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::HotspotObserver.Linux.WiFiObservationContext>)Options.GetTypeInfo(typeof(global::HotspotObserver.Linux.WiFiObservationContext));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::HotspotObserver.Linux.WiFiObservationContext> Create_WiFiObservationContext(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a converter registered for WiFiObservationContext, that
            // converter's contract is used, and none of the object metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::HotspotObserver.Linux.WiFiObservationContext>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::HotspotObserver.Linux.WiFiObservationContext>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::HotspotObserver.Linux.WiFiObservationContext>
                {
                    // Objects are built through the public parameterless constructor and then
                    // filled through setters. Any property missing from the JSON keeps its
                    // constructor value.
                    ObjectCreator = static () => new global::HotspotObserver.Linux.WiFiObservationContext(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => WiFiObservationContextPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.WiFiObservationContext).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = WiFiObservationContextSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::HotspotObserver.Linux.WiFiObservationContext>(options, objectInfo);
                // A null NumberHandling leaves number handling to the options. For example, a
                // quoted "5" for Sessions is accepted only if the options allow reading numbers
                // from strings.
                jsonTypeInfo.NumberHandling = null;
            }

            // Ties the contract to this resolver, so the options recognise it as coming from this
            // source when it is cached or combined with other resolvers.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// The array length of 5 must equal the number of slots filled below. Slot order is also
        /// the property order in the contract.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] WiFiObservationContextPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.WiFiObservationContext),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).Id,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.WiFiObservationContext).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Anchors is a List<string> and is marked non-nullable. When nullable annotations are
            // respected, a JSON null here throws on read. A missing key leaves whatever list the
            // constructor set.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.WiFiObservationContext),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).Anchors,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).Anchors = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Anchors",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.WiFiObservationContext).GetProperty("Anchors", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<string>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Sessions is an int. A JSON number outside the int range, such as 2147483648, fails
            // to read instead of wrapping around.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.WiFiObservationContext),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).Sessions,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).Sessions = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Sessions",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.WiFiObservationContext).GetProperty("Sessions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // LastSession is written as a plain JSON number. Readers that parse numbers as doubles
            // lose exactness above 2^53, so a value of 9007199254740993 may come back as
            // 9007199254740992 outside .NET.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.WiFiObservationContext),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).LastSession,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).LastSession = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LastSession",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.WiFiObservationContext).GetProperty("LastSession", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(long), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTimeOffset>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::HotspotObserver.Linux.WiFiObservationContext),
                Converter = null,
                Getter = static obj => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).LastSessionStarted,
                Setter = static (obj, value) => ((global::HotspotObserver.Linux.WiFiObservationContext)obj).LastSessionStarted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LastSessionStarted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::HotspotObserver.Linux.WiFiObservationContext).GetProperty("LastSessionStarted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTimeOffset), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }

        /// <summary>
        /// This is the fast-path writer for WiFiObservationContext. It must keep the same names and
        /// order as WiFiObservationContextPropInit: Id, Anchors, Sessions, LastSession,
        /// LastSessionStarted.
        /// </summary>
        private void WiFiObservationContextSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::HotspotObserver.Linux.WiFiObservationContext? value)
        {
            // A null context is written as the JSON literal null.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteString(PropName_Id, value.Id);
            // The name is written first, and then the list writer supplies the array value. If the
            // list writer is skipped, the object is left with a dangling property name and the
            // writer throws.
            writer.WritePropertyName(PropName_Anchors);
            {
                ListStringSerializeHandler(writer, value.Anchors!);
            }

            // Both counters are written as raw JSON numbers, never quoted, whatever number
            // handling the options set for reading.
            writer.WriteNumber(PropName_Sessions, value.Sessions);
            writer.WriteNumber(PropName_LastSession, value.LastSession);
            writer.WriteString(PropName_LastSessionStarted, value.LastSessionStarted);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::HotspotObserver.Linux.WiFiTrafficPerformance> WiFiTrafficPerformance
        {
            // Resolved lazily and cached in the same way as WiFiObservationContext above.
            get => _WiFiTrafficPerformance ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::HotspotObserver.Linux.WiFiTrafficPerformance>)Options.GetTypeInfo(typeof(global::HotspotObserver.Linux.WiFiTrafficPerformance));
        }
    }
}
