using System.Text.Json;
using System.Text.Json.Serialization;

namespace HotspotObserver.Linux;

[JsonSerializable(typeof(DesktopWorkspaceState))]
internal partial class LegacyUbuntuWorkspaceJson : JsonSerializerContext;
