/*
 * Describes one Linux release by its version, channel, architecture, package, byte size and
 * SHA-256 string, each settable and defaulting to empty or zero.
 */
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;

namespace HotspotObserver.Linux;

internal sealed class LinuxRelease
{
    public string Version { get; set; } = "";
    public string Channel { get; set; } = "";
    public string Architecture { get; set; } = "";
    public string Package { get; set; } = "";
    public long Size { get; set; }
    public string Sha256 { get; set; } = "";
}
