using System.Security.Cryptography;

namespace HotspotObserver.Linux;

/// <summary>SHA-256 checks for release metadata and downloaded packages.</summary>
internal static class UpdatePackageIntegrity
{
    /// <summary>True for exactly 64 hexadecimal digits, in either letter case.</summary>
    internal static bool IsSha256(string? value) => value is { Length: 64 } && value.All(Uri.IsHexDigit);

    /// <summary>Hashes the stream to its end and compares the result with the expected value.</summary>
    internal static async Task<bool> VerifySha256Async(Stream stream, string expected, CancellationToken token)
    {
        if (!IsSha256(expected)) return false;
        byte[] actual = await SHA256.HashDataAsync(stream, token).ConfigureAwait(false);
        return CryptographicOperations.FixedTimeEquals(actual, Convert.FromHexString(expected));
    }
}
