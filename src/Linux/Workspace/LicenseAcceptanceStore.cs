namespace HotspotObserver.Linux;

/// <summary>
/// Which licence the user accepted, kept as the SHA-256 of the licence document in the workspace
/// folder. Under a policy that requires acceptance no data is read or written without it.
/// </summary>
internal static class LicenseAcceptanceStore
{
    internal const string FileName = "license-accepted.sha256";
    private static readonly Lazy<byte[]> s_document = new(() =>
    {
        using var stream = typeof(LicenseAcceptanceStore).Assembly.GetManifestResourceStream("HotspotObserver.License.rtf")
            ?? throw new InvalidOperationException("The licence document is missing from the application.");
        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        return copy.ToArray();
    });

    /// <summary>The licence document (RTF) to show for acceptance.</summary>
    internal static string Document => System.Text.Encoding.UTF8.GetString(s_document.Value);

    // The document is fixed for the process, so its hash is taken once rather than on every save.
    private static readonly Lazy<string> s_hash = new(() => ObservationWorkspace.LicenseHash(s_document.Value));

    internal static string CurrentHash() => s_hash.Value;

    internal static bool IsAccepted(string directory)
    {
        if (!AppReleasePolicy.Current.RequiresBetaLicenseAcceptance) return true;
        var path = Path.Combine(directory, FileName);
        return File.Exists(path) && string.Equals(File.ReadAllText(path).Trim(), CurrentHash(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Records that the current licence was accepted (after the dialog was accepted).</summary>
    internal static void Save(string directory)
    {
        Directory.CreateDirectory(directory);
        File.WriteAllText(Path.Combine(directory, FileName), CurrentHash());
    }
}
