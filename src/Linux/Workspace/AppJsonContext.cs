using System.Text.Json.Serialization;

namespace HotspotObserver.Linux;

/// <summary>JSON contracts of the store files in the workspace folder.</summary>
[JsonSourceGenerationOptions(WriteIndented = true)]
[JsonSerializable(typeof(AppSettings))]
[JsonSerializable(typeof(DesktopStoreHeader))]
[JsonSerializable(typeof(Dictionary<string, NetworkHotspotRecord>))]
[JsonSerializable(typeof(Dictionary<string, ProfileRecord>))]
[JsonSerializable(typeof(List<ActivityLogEntry>))]
[JsonSerializable(typeof(ConnectedNetworkData))]
internal partial class AppJsonContext : JsonSerializerContext;
