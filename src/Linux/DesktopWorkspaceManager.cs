/*
 * Packs the app's saved state into a single zip workspace and restores it from one. Export writes
 * five named JSON entries: known devices taken from the observation database, the volatility and
 * settings files copied verbatim, and the activity log and monitoring transitions serialized from
 * memory. Import reads the same entry names, uses empty JSON for missing ones, and then replaces
 * each store in turn. LoadSummaryAsync only counts what each entry holds, for display. The entry
 * names are the only link between export and import, so they must stay in step.
 */
using System.IO.Compression;
using System.Text.Json;
using HotspotObserver.Core;

namespace HotspotObserver.Linux;

/// <summary>
/// Example: path "/tmp/w.zip" with 3 devices, 5 events and 2 transitions shows "w.zip - 3 devices,
/// 2 monitoring changes, 5 enabled-filter events".
/// </summary>
internal sealed record DesktopWorkspaceSummary(string Path, int KnownDevices, int LoggedEvents, int MonitoringTransitions)
{
    public string DisplayText
    {
        get
        {
            // The fully qualified name is needed because inside this record "Path" means the
            // string property, not System.IO.Path.
            var fileName = global::System.IO.Path.GetFileName(Path);
            return $"{fileName} - {KnownDevices} devices, {MonitoringTransitions} monitoring changes, {LoggedEvents} enabled-filter events";
        }
    }
}

/// <summary>
/// Bundles the contents of a workspace into one record, and is the type the generated JSON context
/// is built for.
/// </summary>
internal sealed record DesktopWorkspaceState(
    List<Device> KnownDevices,
    List<EventLogEntry> ActivityLog,
    List<VolatilityCategory> VolatilityCategories,
    AppSettings Settings,
    List<DesktopMonitoringTransition> MonitoringTransitions);

internal static class DesktopWorkspaceManager
{
    public static async Task ExportAsync(
        string workspacePath,
        string databasePath,
        string volatilityPath,
        string settingsPath,
        DeviceObservationHistory history,
        List<EventLogEntry> logEntries,
        List<VolatilityCategory> categories,
        AppSettings settings,
        List<DesktopMonitoringTransition>? monitoringTransitions = null,
        CancellationToken cancellationToken = default)
    {
        // For a bare file name, GetDirectoryName yields an empty string, and then no directory is
        // created.
        var directory = global::System.IO.Path.GetDirectoryName(workspacePath);
        if (!string.IsNullOrWhiteSpace(directory))
        {
            Directory.CreateDirectory(directory);
        }

        // Create mode opens the path as a new file, so exporting to an existing file throws an
        // IOException.
        using var archive = ZipFile.Open(workspacePath, ZipArchiveMode.Create);
        await AddTextEntryAsync(archive, "known-devices.json", await DesktopObservationDatabaseManager.CreatePortableDatabaseTextAsync(databasePath));
        // If a source file does not exist, an empty JSON array or object plus a newline is stored
        // in its place.
        await AddTextEntryAsync(archive, "volatility.json", await ReadOrDefaultAsync(volatilityPath, "[]"));
        await AddTextEntryAsync(archive, "settings.json", await ReadOrDefaultAsync(settingsPath, "{}"));
        await AddTextEntryAsync(archive, "activity-log.json", JsonSerializer.Serialize(logEntries, DesktopSettingsManager.CreateSerializerOptions()));
        // A null list is written as an empty array, so every export contains this entry.
        await AddTextEntryAsync(archive, "monitoring-transitions.json", JsonSerializer.Serialize(monitoringTransitions ?? [], DesktopSettingsManager.CreateSerializerOptions()));
    }

    public static async Task ImportAsync(
        string workspacePath,
        string databasePath,
        string volatilityPath,
        string settingsPath,
        CancellationToken cancellationToken = default)
    {
        using var archive = ZipFile.OpenRead(workspacePath);

        // A missing device entry becomes the codec's encoding of an empty list, so the parse below
        // still succeeds.
        var knownDevices = await ReadTextEntryAsync(archive, "known-devices.json")
            ?? ShareFormats.DeviceHistoryCodec.Create([]);
        var volatility = await ReadTextEntryAsync(archive, "volatility.json") ?? "[]";
        var settings = await ReadTextEntryAsync(archive, "settings.json") ?? "{}";
        var activityLog = await ReadTextEntryAsync(archive, "activity-log.json") ?? "[]";
        // ReadTextEntryAsync already returns "[]" for this entry when it is missing, so the
        // fallback here is never used.
        var monitoringTransitions = await ReadTextEntryAsync(archive, "monitoring-transitions.json") ?? "[]";

        // Order matters: the parsed entries go into the database first, then the same text goes to
        // the portable archive. A parse failure here throws before any file on disk is overwritten.
        await DesktopObservationDatabaseManager.ReplaceAllEntriesAsync(databasePath, ShareFormats.DeviceHistoryCodec.ParseEntries(knownDevices));
        await DesktopObservationDatabaseManager.ReplacePortableArchiveAsync(knownDevices);
        // Volatility and settings text is written without being parsed.
        await WriteTextAsync(volatilityPath, volatility);
        await WriteTextAsync(settingsPath, settings);
        // Blank text gives an empty array, so the codec never parses whitespace.
        EventLogEntry[] entries = string.IsNullOrWhiteSpace(activityLog)
            ? []
            : ShareFormats.EventLogFeedCodec.ParseEntries(activityLog);
        await DesktopActivityLogManager.ReplaceAllEntriesAsync(entries);
        await DesktopMonitoringTransitionManager.ReplaceAllEntriesAsync(monitoringTransitions);
    }

    public static async Task<DesktopWorkspaceSummary> LoadSummaryAsync(string workspacePath)
    {
        using var archive = ZipFile.OpenRead(workspacePath);
        // Missing entries count as empty arrays, but malformed JSON in any entry throws and no
        // summary is returned.
        var knownDevicesText = await ReadTextEntryAsync(archive, "known-devices.json") ?? "[]";

        var knownDevices = ShareFormats.DeviceHistoryCodec.ParseDevices(knownDevicesText).Length;
        var activityLogText = await ReadTextEntryAsync(archive, "activity-log.json") ?? "[]";
        var logEvents = ShareFormats.EventLogFeedCodec.ParseEntries(activityLogText).Length;
        var monitoringText = await ReadTextEntryAsync(archive, "monitoring-transitions.json") ?? "[]";
        var monitoringLog = DesktopMonitoringTransitionManager.DeserializeTransitions(monitoringText).Length;
        return new DesktopWorkspaceSummary(workspacePath, knownDevices, logEvents, monitoringLog);
    }

    /// <summary>
    /// Returns null for a missing entry, except that a missing monitoring-transitions entry returns
    /// "[]" so archives without it still load.
    /// </summary>
    private static async Task<string?> ReadTextEntryAsync(ZipArchive archive, string fileName)
    {
        var entry = archive.GetEntry(fileName);
        if (entry is null)
        {
            if (string.Equals(fileName, "monitoring-transitions.json", StringComparison.Ordinal))
            {
                return "[]";
            }

            return null;
        }

        using var stream = entry.Open();
        using var reader = new StreamReader(stream);
        return await reader.ReadToEndAsync();
    }

    private static async Task AddTextEntryAsync(ZipArchive archive, string fileName, string text)
    {
        var entry = archive.CreateEntry(fileName);
        // Await-using disposes the writer before the stream, so buffered text is flushed into the
        // entry before the entry closes.
        await using var stream = entry.Open();
        await using var writer = new StreamWriter(stream);
        await writer.WriteAsync(text);
    }

    private static async Task<string> ReadOrDefaultAsync(string path, string emptyJsonValue)
    {
        if (File.Exists(path))
        {
            return await File.ReadAllTextAsync(path);
        }

        // The newline matches the trailing line that a saved JSON file is likely to have.
        return emptyJsonValue + Environment.NewLine;
    }

    private static Task WriteTextAsync(string path, string text)
    {
        var directory = global::System.IO.Path.GetDirectoryName(path);
        if (!string.IsNullOrWhiteSpace(directory))
        {
            Directory.CreateDirectory(directory);
        }

        // Overwrites any existing file at the path.
        return File.WriteAllTextAsync(path, text);
    }
}
