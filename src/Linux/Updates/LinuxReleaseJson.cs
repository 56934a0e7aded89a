using System.Text.Json.Serialization;

namespace HotspotObserver.Linux;

/// <summary>
/// Source-generated reader of the release feed: one JSON object with version, channel,
/// architecture, package, size and sha256 (names matched without regard to case).
/// </summary>
[JsonSourceGenerationOptions(PropertyNameCaseInsensitive = true)]
[JsonSerializable(typeof(LinuxRelease))]
internal sealed partial class LinuxReleaseJson : JsonSerializerContext
{
}
