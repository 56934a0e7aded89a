using System.Text.Json;

namespace HotspotObserver.Linux;

/// <summary>workspace.json: the parts of the store that are not lists of records.</summary>
internal sealed class DesktopStoreHeader
{
    /// <summary>
    /// These defaults apply when a key is absent from workspace.json.
    /// </summary>
    public int SchemaVersion { get; set; } = 1;
    public string Language { get; set; } = "";
    public bool WiFiEnabled { get; set; } = true;
    public bool BluetoothEnabled { get; set; } = true;
    public Dictionary<string, string> Notes { get; set; } = new(StringComparer.Ordinal);
    public Dictionary<string, string> ObservedCategories { get; set; } = new(StringComparer.Ordinal);
    public HashSet<string> DeletedNetworks { get; set; } = new(StringComparer.Ordinal);
}

/// <summary>
/// The store: JSON files in the workspace folder. workspace.json is written last, so the store
/// exists only once every part was written. Nothing is written before the licence is accepted.
/// </summary>
internal sealed class DesktopDataStore(string directory)
{
    internal const string HeaderFile = "workspace.json", SettingsFile = "settings.json", NetworksFile = "networks.json",
        DevicesFile = "devices.json", HistoryFile = "activity-log.json", ConnectionsFile = "connections.json";
    /// <summary>
    /// The header comes last: Resume moves files in this order, so Exists turns true only after
    /// every other part is in place.
    /// </summary>
    internal static readonly string[] Files = [SettingsFile, NetworksFile, DevicesFile, HistoryFile, ConnectionsFile, HeaderFile];

    /// <summary>
    /// The store counts as present only when the header is present.
    /// </summary>
    internal bool Exists => File.Exists(Path.Combine(directory, HeaderFile));

    internal DesktopSavedData Load()
    {
        T Read<T>(string file, System.Text.Json.Serialization.Metadata.JsonTypeInfo<T> type, T fallback)
        {
            var path = Path.Combine(directory, file);
            if (!File.Exists(path)) return fallback;
            using var stream = File.OpenRead(path);
            // A missing file falls back to the default; a file holding JSON null is rejected with
            // its name.
            return JsonSerializer.Deserialize(stream, type) ?? throw new InvalidDataException(file);
        }
        // Precondition: Exists. Without a header the fallback is null, and reading its fields
        // fails.
        var header = Read(HeaderFile, AppJsonContext.Default.DesktopStoreHeader, null!);
        return new()
        {
            SchemaVersion = header.SchemaVersion, Language = header.Language,
            WiFiEnabled = header.WiFiEnabled, BluetoothEnabled = header.BluetoothEnabled,
            Notes = header.Notes, ObservedCategories = header.ObservedCategories, DeletedNetworks = header.DeletedNetworks,
            Settings = Read(SettingsFile, AppJsonContext.Default.AppSettings, new AppSettings()),
            Networks = new(Read(NetworksFile, AppJsonContext.Default.DictionaryStringNetworkHotspotRecord, []), StringComparer.Ordinal),
            Devices = new(Read(DevicesFile, AppJsonContext.Default.DictionaryStringProfileRecord, []), StringComparer.OrdinalIgnoreCase),
            History = Read(HistoryFile, AppJsonContext.Default.ListActivityLogEntry, []),
            Connections = Read(ConnectionsFile, AppJsonContext.Default.ConnectedNetworkData, new ConnectedNetworkData()),
        };
    }

    /// <summary>
    /// Before the licence is accepted, saving writes nothing and completes at once.
    /// </summary>
    internal Task SaveAsync(DesktopSavedData saved, CancellationToken token = default)
        => LicenseAcceptanceStore.IsAccepted(directory) ? WriteAsync(directory, saved, token) : Task.CompletedTask;

    /// <summary>Writes every part through a temporary file; the header goes last.</summary>
    internal static async Task WriteAsync(string directory, DesktopSavedData saved, CancellationToken token)
    {
        Directory.CreateDirectory(directory);
        async Task Write<T>(string file, T value, System.Text.Json.Serialization.Metadata.JsonTypeInfo<T> type)
        {
            var path = Path.Combine(directory, file);
            // The stream closes before the move, so a write that fails or is cancelled leaves the
            // previous file in place.
            await using (var stream = File.Create(path + ".tmp"))
                await JsonSerializer.SerializeAsync(stream, value, type, token).ConfigureAwait(false);
            File.Move(path + ".tmp", path, true);
        }
        await Write(SettingsFile, saved.Settings, AppJsonContext.Default.AppSettings).ConfigureAwait(false);
        await Write(NetworksFile, saved.Networks, AppJsonContext.Default.DictionaryStringNetworkHotspotRecord).ConfigureAwait(false);
        await Write(DevicesFile, saved.Devices, AppJsonContext.Default.DictionaryStringProfileRecord).ConfigureAwait(false);
        await Write(HistoryFile, saved.History, AppJsonContext.Default.ListActivityLogEntry).ConfigureAwait(false);
        await Write(ConnectionsFile, saved.Connections, AppJsonContext.Default.ConnectedNetworkData).ConfigureAwait(false);
        // The header is written last, so a store interrupted mid-save from scratch does not count
        // as existing.
        await Write(HeaderFile, new DesktopStoreHeader
        {
            SchemaVersion = saved.SchemaVersion, Language = saved.Language, WiFiEnabled = saved.WiFiEnabled,
            BluetoothEnabled = saved.BluetoothEnabled, Notes = saved.Notes, ObservedCategories = saved.ObservedCategories,
            DeletedNetworks = saved.DeletedNetworks,
        }, AppJsonContext.Default.DesktopStoreHeader).ConfigureAwait(false);
    }
}

/// <summary>
/// Moves a legacy ubuntu-observations.json into the store. The store is first written into a
/// "migration" folder; a "complete" marker then makes the move resumable: Resume finishes a
/// complete migration (or drops an incomplete one) and renames the legacy file to *.migrated.
/// </summary>
internal static class DesktopDataMigration
{
    private const string Folder = "migration", Marker = "complete";

    internal static async Task MigrateAsync(string legacyPath, DesktopSavedData saved, bool licenseAccepted, CancellationToken token)
    {
        var directory = Path.GetDirectoryName(Path.GetFullPath(legacyPath))!;
        var staging = Path.Combine(directory, Folder);
        // Leftovers of an earlier attempt are removed so that their files or marker cannot mix
        // into this one.
        if (Directory.Exists(staging)) Directory.Delete(staging, true);
        await DesktopDataStore.WriteAsync(staging, saved, token).ConfigureAwait(false);
        // The marker is written only after every part is complete; Resume discards a staging
        // folder without it.
        await File.WriteAllTextAsync(Path.Combine(staging, Marker), "", token).ConfigureAwait(false);
        Resume(legacyPath);
        // The acceptance recorded in the legacy file carries over when it is for the current licence.
        if (licenseAccepted) LicenseAcceptanceStore.Save(directory);
    }

    internal static void Resume(string legacyPath)
    {
        var directory = Path.GetDirectoryName(Path.GetFullPath(legacyPath))!;
        var staging = Path.Combine(directory, Folder);
        if (!Directory.Exists(staging)) return;
        if (File.Exists(Path.Combine(staging, Marker)))
        {
            foreach (var file in DesktopDataStore.Files)
                if (File.Exists(Path.Combine(staging, file))) File.Move(Path.Combine(staging, file), Path.Combine(directory, file), true);
            // The legacy file is renamed only after the store files are in place, so an
            // interruption before this leaves it to be migrated again.
            if (File.Exists(legacyPath)) File.Move(legacyPath, legacyPath + ".migrated", true);
        }
        // Without the marker, the staging folder is dropped and the legacy file stays as it is.
        Directory.Delete(staging, true);
    }
}
