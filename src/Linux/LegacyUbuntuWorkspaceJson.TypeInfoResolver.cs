/*
 * Maps a requested runtime type to the JSON serialization metadata for it, so a
 * JsonSerializerOptions can use this context as its type-info resolver. The caller hands a Type
 * and its options to GetTypeInfo, which checks the type against a fixed list of the workspace's
 * model types, their collections and the primitives they contain, and passes the options on to the
 * matching Create_ factory. A type outside that list yields null, so unlisted types get no
 * metadata from this context.
 */
namespace HotspotObserver.Linux;

internal partial class LegacyUbuntuWorkspaceJson : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Explicit interface implementation, so it is reached only through an IJsonTypeInfoResolver
    /// reference, typically when System.Text.Json asks the options' resolver for a type. Matching
    /// uses exact Type equality, not assignability, so a subclass or interface of a listed type
    /// matches nothing. Because each listed type is distinct, the order of the checks does not
    /// change which branch is taken. The caller's options, not the context's own, are forwarded to
    /// each factory.
    /// </summary>
    System.Text.Json.Serialization.Metadata.JsonTypeInfo global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver.GetTypeInfo(System.Type type, System.Text.Json.JsonSerializerOptions options)
    {
        // Each value type and its nullable form are separate Type objects with their own branches:
        // typeof(bool?) is Nullable<bool>, which fails this test and is caught by the next check.
        if (type == typeof(bool))
        {
            return this.Create_Boolean(options);
        }

        if (type == typeof(bool?))
        {
            return this.Create_NullableBoolean(options);
        }

        if (type == typeof(double))
        {
            return this.Create_Double(options);
        }

        if (type == typeof(double?))
        {
            return this.Create_NullableDouble(options);
        }

        // Application model types start here; each needs its own entry because metadata for a
        // containing type does not cover the types of its members.
        if (type == typeof(global::HotspotObserver.Linux.AccessPointContextEvidence))
        {
            return this.Create_AccessPointContextEvidence(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.AccessPointMobilityEvidence))
        {
            return this.Create_AccessPointMobilityEvidence(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ActivityLogDeviceActivity))
        {
            return this.Create_ActivityLogDeviceActivity(options);
        }

        // This nullable check compiles only because ActivityLogDeviceActivity is a value type,
        // since typeof does not accept a nullable reference type. A property declared as
        // ActivityLogDeviceActivity? therefore resolves here rather than in the branch above.
        if (type == typeof(global::HotspotObserver.Linux.ActivityLogDeviceActivity?))
        {
            return this.Create_NullableActivityLogDeviceActivity(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ActivityLogEntry))
        {
            return this.Create_ActivityLogEntry(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.AppSettings))
        {
            return this.Create_AppSettings(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ConnectedNetworkData))
        {
            return this.Create_ConnectedNetworkData(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ConnectedNetworkRecord))
        {
            return this.Create_ConnectedNetworkRecord(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ConnectedNetworkReview))
        {
            return this.Create_ConnectedNetworkReview(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ConnectionSession))
        {
            return this.Create_ConnectionSession(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.DesktopWorkspaceState))
        {
            return this.Create_DesktopWorkspaceState(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.LocationAccessPoint))
        {
            return this.Create_LocationAccessPoint(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.MobileAccessPointData))
        {
            return this.Create_MobileAccessPointData(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ObservationData))
        {
            return this.Create_ObservationData(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ObservationLocation))
        {
            return this.Create_ObservationLocation(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ObservationLocationData))
        {
            return this.Create_ObservationLocationData(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.ProfileRecord))
        {
            return this.Create_ProfileRecord(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.WiFiObservationContext))
        {
            return this.Create_WiFiObservationContext(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.WiFiTrafficPerformance))
        {
            return this.Create_WiFiTrafficPerformance(options);
        }

        if (type == typeof(global::HotspotObserver.Linux.WirelessDeviceKind))
        {
            return this.Create_WirelessDeviceKind(options);
        }

        // Same split for WirelessDeviceKind, so both a plain and an optional value of it can be
        // read or written.
        if (type == typeof(global::HotspotObserver.Linux.WirelessDeviceKind?))
        {
            return this.Create_NullableWirelessDeviceKind(options);
        }

        // Collections match only with these exact type arguments. For example, Dictionary<string,
        // bool> resolves here, but Dictionary<string, bool?> or IDictionary<string, bool> falls
        // through every check to null.
        if (type == typeof(global::System.Collections.Generic.Dictionary<string, bool>))
        {
            return this.Create_DictionaryStringBoolean(options);
        }

        if (type == typeof(global::System.Collections.Generic.Dictionary<string, global::HotspotObserver.Linux.AccessPointContextEvidence>))
        {
            return this.Create_DictionaryStringAccessPointContextEvidence(options);
        }

        if (type == typeof(global::System.Collections.Generic.Dictionary<string, global::HotspotObserver.Linux.AccessPointMobilityEvidence>))
        {
            return this.Create_DictionaryStringAccessPointMobilityEvidence(options);
        }

        if (type == typeof(global::System.Collections.Generic.Dictionary<string, global::HotspotObserver.Linux.ConnectedNetworkReview>))
        {
            return this.Create_DictionaryStringConnectedNetworkReview(options);
        }

        if (type == typeof(global::System.Collections.Generic.Dictionary<string, global::HotspotObserver.Linux.LocationAccessPoint>))
        {
            return this.Create_DictionaryStringLocationAccessPoint(options);
        }

        // The value type of this dictionary is itself a collection, so List<string> also needs its
        // own entry further down.
        if (type == typeof(global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>))
        {
            return this.Create_DictionaryStringListString(options);
        }

        if (type == typeof(global::System.Collections.Generic.Dictionary<string, string>))
        {
            return this.Create_DictionaryStringString(options);
        }

        // Lists match only as concrete List<T>. An array such as string[] or an IEnumerable<T> of
        // the same element type returns null.
        if (type == typeof(global::System.Collections.Generic.List<global::HotspotObserver.Linux.ActivityLogEntry>))
        {
            return this.Create_ListActivityLogEntry(options);
        }

        if (type == typeof(global::System.Collections.Generic.List<global::HotspotObserver.Linux.ConnectedNetworkRecord>))
        {
            return this.Create_ListConnectedNetworkRecord(options);
        }

        if (type == typeof(global::System.Collections.Generic.List<global::HotspotObserver.Linux.ConnectionSession>))
        {
            return this.Create_ListConnectionSession(options);
        }

        if (type == typeof(global::System.Collections.Generic.List<global::HotspotObserver.Linux.ObservationLocation>))
        {
            return this.Create_ListObservationLocation(options);
        }

        if (type == typeof(global::System.Collections.Generic.List<global::HotspotObserver.Linux.ProfileRecord>))
        {
            return this.Create_ListProfileRecord(options);
        }

        if (type == typeof(global::System.Collections.Generic.List<global::HotspotObserver.Linux.WiFiObservationContext>))
        {
            return this.Create_ListWiFiObservationContext(options);
        }

        if (type == typeof(global::System.Collections.Generic.List<string>))
        {
            return this.Create_ListString(options);
        }

        // DateTimeOffset and its nullable form are treated like the other value types, with one
        // branch each, so a timestamp that may be absent still resolves.
        if (type == typeof(global::System.DateTimeOffset))
        {
            return this.Create_DateTimeOffset(options);
        }

        if (type == typeof(global::System.DateTimeOffset?))
        {
            return this.Create_NullableDateTimeOffset(options);
        }

        // int has a nullable branch, but long and double differ: double? is listed, while long? is
        // not, so asking for long? returns null.
        if (type == typeof(int))
        {
            return this.Create_Int32(options);
        }

        if (type == typeof(int?))
        {
            return this.Create_NullableInt32(options);
        }

        if (type == typeof(long))
        {
            return this.Create_Int64(options);
        }

        // string is a reference type, so this single branch serves both nullable and non-nullable
        // string members.
        if (type == typeof(string))
        {
            return this.Create_String(options);
        }

        // Null tells the caller that this resolver has no metadata for the type. When the options
        // combine this resolver with others, the next one can still be asked. Otherwise the
        // serializer cannot handle the type.
        return null;
    }
}
