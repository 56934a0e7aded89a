/*
 * Holds the observation workspace for one app run: the loaded data, the set of currently visible
 * radio observations, per-radio monitoring flags, presence timers and an index of profiles.
 * LoadAsync fills Data from the data store, or from a legacy JSON file that it then migrates, and
 * rebuilds the history and profile index. Apply turns each radio snapshot into appeared, changed
 * and disappeared log entries, and into profile and online-category updates. Every log entry goes
 * through Append, which raises Revision, while profile edits raise ProfileRevision; callers
 * compare these counters to decide whether to refresh. SaveAsync copies the state and writes it
 * under a one-slot semaphore, and a save is dropped if a later one has already been written.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization.Metadata;
using System.Collections.Concurrent;

namespace HotspotObserver.Linux;

/// <summary>Coordinates observations, metadata, and diagnostic storage without blocking UI refreshes.</summary>
internal sealed class ObservationWorkspace
{
    /// <summary>
    /// Raised synchronously by Append on the caller's thread, after the entry is in both history
    /// lists and Revision has been raised.
    /// </summary>
    internal event Action<ActivityLogEntry>? EntryLogged;
    /// <summary>
    /// Path of the legacy JSON file; migration also receives it.
    /// </summary>
    private string _path;
    /// <summary>
    /// LoadAsync replaces this object as a whole; CaptureState and the Snapshot methods copy from
    /// it.
    /// </summary>
    internal DesktopWorkspaceState Data { get; private set; } = new DesktopWorkspaceState();
    /// <summary>
    /// A count of one means only one WriteAsync can serialize and store a snapshot at a time.
    /// </summary>
    private readonly SemaphoreSlim _writer = new(1);
    /// <summary>
    /// _saveSequence counts SaveAsync calls and _savedSequence holds the last one written. If save
    /// 4 takes the semaphore before save 3, save 3 then finds 3 &lt;= 4 and skips its write.
    /// </summary>
    private long _saveSequence, _savedSequence;
    private ObservationLocations? _locations;
    /// <summary>
    /// Created lazily around Data.Settings.Locations, and an empty Locations object is put in place
    /// if that is null. LoadAsync rebuilds it so that it wraps the loaded settings.
    /// </summary>
    internal ObservationLocations Locations => _locations ??= new(Data.Settings.Locations ??= new());
    private readonly string _directory;
    /// <summary>
    /// Null until LoadAsync or the first WriteAsync creates it.
    /// </summary>
    private DesktopDataStore? _storage;

    public ObservationWorkspace(string path)
    {
        _path = path;
        // The path is resolved to a full path first so that a bare file name still yields a
        // directory for the store and the license file.
        _directory = Path.GetDirectoryName(Path.GetFullPath(_path))!;
    }

    /// <summary>The mutable history kept in memory during the current app run.</summary>
    internal ActivityHistory History { get; } = new();
    /// <summary>
    /// Holds the latest observation for each Key of a device that is present now. Keys are compared
    /// ordinally.
    /// </summary>
    private readonly Dictionary<string, RadioObservation> _visible = new(StringComparer.Ordinal);
    /// <summary>
    /// Per radio, true after a successful snapshot. While it is false, the next success restarts
    /// presence timers and logs Appeared without logging Disappeared.
    /// </summary>
    private readonly Dictionary<WirelessDeviceKind, bool> _monitoring = [];
    /// <summary>
    /// Holds the last status text per radio, so a repeated identical failure is logged only once.
    /// </summary>
    private readonly Dictionary<WirelessDeviceKind, string> _sourceStatus = [];
    /// <summary>
    /// Holds the moment each key became present during the current monitoring run. Presence
    /// durations and online categories are measured from it.
    /// </summary>
    private readonly Dictionary<string, DateTimeOffset> _onlineSince = new(StringComparer.Ordinal);
    /// <summary>
    /// Uses the same "Kind:Address" keys as _visible but compares them without regard to case. It
    /// holds the same instances as Data.Profiles.
    /// </summary>
    private readonly Dictionary<string, ProfileRecord> _profiles = new(StringComparer.OrdinalIgnoreCase);
    internal IReadOnlyCollection<RadioObservation> Visible => _visible.Values;
    internal bool IsMonitoring(WirelessDeviceKind kind) => _monitoring.GetValueOrDefault(kind);
    /// <summary>
    /// Null when the key has no running presence timer.
    /// </summary>
    internal TimeSpan? CurrentPresence(string key, DateTimeOffset now) => _onlineSince.TryGetValue(key, out var started) ? now - started : null;
    /// <summary>
    /// Raised on every history change, note change or profile reset; Apply compares it before and
    /// after the snapshot.
    /// </summary>
    internal long Revision { get; private set; }
    /// <summary>
    /// Raised when profiles are added, removed, renamed or recategorized.
    /// </summary>
    internal long ProfileRevision { get; private set; }
    /// <summary>
    /// Uses the enum member name, so kind WiFiNetwork with address "x" gives "WiFiNetwork:x".
    /// Profile keys built as Kind + ":" + Address elsewhere in this class follow the same form.
    /// </summary>
    internal static string Key(RadioObservation item) => $"{item.Kind}:{item.Address}";

    /// <summary>Loads persisted observations and migrates the legacy JSON file on first launch.</summary>
    internal async Task LoadAsync(CancellationToken token = default)
    {
        // An interrupted migration is resumed on the thread pool before the store is checked for
        // existing data.
        await Task.Run(() => DesktopDataMigration.Resume(_path), token).ConfigureAwait(false);
        _storage = new(_directory);
        var stored = _storage.Exists;
        if (stored)
        {
            // Stored data is mapped back together with whether the license is currently accepted
            // in this directory.
            Data = await Task.Run(() => DesktopWorkspaceMapping.Read(_storage.Load(), LicenseAcceptanceStore.IsAccepted(_directory)), token).ConfigureAwait(false);
        }
        else if (File.Exists(_path) && LicenseAcceptanceStore.IsAccepted(_directory))
        {
            // This branch reads the legacy file only when it exists and the license is accepted.
            // Otherwise Data keeps its current value and only goes through validation below.
            await using var stream = File.OpenRead(_path);
            // Uses the source-generated legacy context. A null document throws rather than leaving
            // Data null.
            Data = await JsonSerializer
                .DeserializeAsync(stream, LegacyUbuntuWorkspaceJson.Default.DesktopWorkspaceState, token)
                .ConfigureAwait(false) ?? throw new InvalidDataException(nameof(DesktopWorkspaceState));
            // Validation comes before PrepareRead because it guarantees that History and every
            // entry's message are non-null.
            ValidateData();
            foreach (var entry in Data.History) ActivityLogText.PrepareRead(entry);
            // Converts the legacy state to the store format and migrates it, passing whether the
            // accepted hash still equals the current license hash.
            var saved = await Task.Run(() => DesktopWorkspaceMapping.Write(Data), token).ConfigureAwait(false);
            await DesktopDataMigration.MigrateAsync(_path, saved, Data.AcceptedLicenseSha256 == LicenseAcceptanceStore.CurrentHash(), token).ConfigureAwait(false);
            // Original and LoadedAddresses are taken from the state just migrated, so they match
            // what was written.
            Data.Original = saved;
            Data.LoadedAddresses = Data.Profiles.Select(p => p.Address).ToHashSet(StringComparer.OrdinalIgnoreCase);
        }
        // Also covers the store path and the case where neither a store nor a legacy file exists.
        ValidateData();
        // Rebuilt here so that Locations wraps the settings of the loaded Data and not those of
        // the default state.
        _locations = new(Data.Settings.Locations ??= new());
        Revision++;
        History.Clear();
        // The in-memory history is refilled from the loaded history after clearing, so a second
        // load does not duplicate entries.
        History.AddRange(Data.History);
        _profiles.Clear();
        ProfileRevision++;
        // If two profiles share a key, the later one wins in the index while both remain in
        // Data.Profiles.
        foreach (var profile in Data.Profiles) _profiles[profile.Kind + ":" + profile.Address] = profile;
        // A legacy file's history may refer to devices that have no profile row yet. The store
        // keeps every profile, so there a missing row was removed by the user and stays removed.
        if (!stored)
            foreach (var item in Data.History.Where(e => e.Kind != null && e.HotspotName != null && e.HotspotAddress != null && !_profiles.ContainsKey(e.Kind + ":" + e.HotspotAddress)).ToArray())
                EnsureProfile(new(item.Kind!.Value, item.HotspotName!, item.HotspotAddress!, "", null, item.Timestamp, "", "", "", ""));
    }

    /// <summary>Rejects data that came from a different or partially compatible desktop workspace model.</summary>
    private void ValidateData()
    {
        // Only schema version 1 with every collection present and no null history entry, message
        // or note is accepted; anything else throws InvalidDataException.
        if (Data.SchemaVersion != 1 || Data.History == null || Data.Notes == null
            || Data.Settings == null || Data.Profiles == null || Data.Connections?.Networks == null
            || Data.ObservedCategories == null
            || Data.History.Any(entry => entry == null || entry.Message == null)
            || Data.Notes.Values.Any(note => note == null))
            throw new InvalidDataException("This observation history needs a different application version.");
    }

    /// <summary>Clears history memory and observation bookkeeping together.</summary>
    internal void ClearHistory()
    {
        // _visible is kept here. Because the monitoring flags are cleared, the next successful
        // snapshot logs those devices as Appeared again and restarts their timers.
        Data.History.Clear();
        History.Clear();
        Data.ObservedCategories.Clear();
        _monitoring.Clear();
        _onlineSince.Clear();
        Revision++;
    }

    /// <summary>Logs the start of a session.</summary>
    internal void Start(DateTimeOffset now) => Log("App started.", now);
    /// <summary>Marks the active radio observation set as closed so the next scan starts a new set.</summary>
    internal void EndLocationObservation()
    {
        // Has the same effect on the next snapshot as ClearHistory, but logs nothing and does not
        // raise Revision.
        _monitoring.Clear();
        _onlineSince.Clear();
    }
    /// <summary>Interrupts the current location visit and clears the monitoring state.</summary>
    internal void Suspend(DateTimeOffset now)
    {
        // The location visit is interrupted before logging, so Append stamps the suspension entry
        // with the location state that Interrupt leaves.
        Locations.Interrupt(true);
        Log("Monitoring suspended.", now);
        _monitoring.Clear();
        _onlineSince.Clear();
        // Visible devices are dropped silently, so no Disappeared entries follow for them.
        _visible.Clear();
    }

    /// <summary>Applies one radio snapshot and returns whether the event log changed.</summary>
    internal bool Apply(RadioSnapshot snapshot, DateTimeOffset now)
    {
        // A change is reported by comparing Revision before and after, since every log entry
        // raises it.
        var before = Revision;
        var wasMonitoring = _monitoring.GetValueOrDefault(snapshot.Kind);
        if (!snapshot.Succeeded)
        {
            // A failure is logged only when the radio was monitoring or its status text differs
            // from the last one recorded.
            if (wasMonitoring || _sourceStatus.GetValueOrDefault(snapshot.Kind) != snapshot.Status)
            {
                // An expected stop of an active radio is prefixed "Watcher stopped: " for
                // Bluetooth or a scope-change sentence for Wi-Fi. An expected stop of an idle
                // radio logs the status alone. An unexpected stop gets an "ERROR … scan
                // interrupted." prefix.
                Log((snapshot.ExpectedState ? (wasMonitoring ? (snapshot.Kind == WirelessDeviceKind.Bluetooth ? "Watcher stopped: " : "Wi-Fi observation scope changed. ") : "") : $"ERROR {RadioName(snapshot.Kind)} scan interrupted. ") + snapshot.Status, now);
                _monitoring[snapshot.Kind] = false;
                // Presence timers of this radio are removed by key prefix, which is why keys begin
                // with the kind.
                foreach (var key in _onlineSince.Keys.Where(key => key.StartsWith(snapshot.Kind + ":", StringComparison.Ordinal)).ToArray()) _onlineSince.Remove(key);
            }
            _sourceStatus[snapshot.Kind] = snapshot.Status;
            // Observations carried by a failed snapshot only update _visible. They are logged as
            // Changed when they are new or their signal or details differ, with no profile update
            // and no removals.
            foreach (var item in snapshot.Observations)
            {
                var key = Key(item);
                if (!_visible.TryGetValue(key, out var previous) || previous.SignalDbm != item.SignalDbm
                    || previous.TechnicalDetails != item.TechnicalDetails)
                    AddObservation(item, ActivityLogDeviceActivity.Changed, now);
                _visible[key] = item;
            }
            return before != Revision;
        }
        // On success the status is recorded before the monitoring transition, so a later failure
        // with the same text stays quiet unless the radio was monitoring.
        _sourceStatus[snapshot.Kind] = snapshot.Status;
        if (!wasMonitoring)
        {
            // Only Bluetooth logs a start message; a Wi-Fi start is shown by the summary line
            // below.
            if (snapshot.Kind == WirelessDeviceKind.Bluetooth) Log("Bluetooth scan started.", now);
            _monitoring[snapshot.Kind] = true;
        }
        // Duplicate keys collapse to the strongest reading, and a null signal ranks lowest.
        // Readings of -70 and null give -70.
        var current = snapshot.Observations.GroupBy(Key).ToDictionary(
            group => group.Key,
            group => group.OrderByDescending(item => item.SignalDbm ?? double.NegativeInfinity).First(),
            StringComparer.Ordinal);
        foreach (var (key, item) in current)
        {
            var wasPresent = _visible.TryGetValue(key, out var previous);
            var profile = EnsureProfile(item);
            // The timer restarts for a new device, and for every device when the radio was not
            // monitoring before this snapshot.
            if (!wasPresent || !wasMonitoring) _onlineSince[key] = now;
            // A profile that was last "volatile" starts from Recurring, otherwise from New. The
            // policy weighs the presence so far against ReliablePresenceSeconds, and the enum name
            // is lowercased for storage.
            var category = ObservationCategoryPolicy.OnlineCategory(
                profile.OnlineCategory == "volatile" ? DeviceCategory.Recurring : DeviceCategory.New,
                now - _onlineSince.GetValueOrDefault(key, now),
                Data.Settings.ReliablePresenceSeconds).ToString().ToLowerInvariant();
            SetOnlineCategory(profile, category, now);
            // When signal monitoring is on, a Changed entry needs a different bar rating, or a
            // different raw dBm when bar-only mode is off. When service monitoring is on, a change
            // in the stable technical fields also counts.
            if (!wasPresent || !wasMonitoring) AddObservation(item, ActivityLogDeviceActivity.Appeared, now);
            else if ((Data.Settings.MonitorSignalChanges
                     && (Data.Settings.SignalBarChangesOnly
                         ? OnlineSignalFilter.GetBarRating(previous!.SignalDbm) != OnlineSignalFilter.GetBarRating(item.SignalDbm)
                         : previous!.SignalDbm != item.SignalDbm))
                     || (Data.Settings.MonitorServiceChanges
                         && WiFiTechnicalDetails.StableFields(previous!.TechnicalDetails) != WiFiTechnicalDetails.StableFields(item.TechnicalDetails)))
                AddObservation(item, ActivityLogDeviceActivity.Changed, now);
            _visible[key] = item;
        }
        // Only Wi-Fi snapshots feed location detection, as (SSID, address) pairs of the
        // deduplicated networks.
        if (snapshot.Kind == WirelessDeviceKind.WiFiNetwork) Locations.Observe(current.Values.Select(item => (item.Ssid, item.Address)), now);
        // Takes visible entries of this radio that are missing from the snapshot. ToArray is
        // needed because the loop removes them from _visible.
        foreach (var removed in _visible.Where(pair => pair.Value.Kind == snapshot.Kind && !current.ContainsKey(pair.Key)).ToArray())
        {
            // Disappearance is logged only if the radio was already monitoring. After an
            // interruption, stale entries are dropped quietly.
            if (wasMonitoring) AddObservation(removed.Value, ActivityLogDeviceActivity.Disappeared, now);
            var profile = EnsureProfile(removed.Value);
            // The extra Volatile line is written when the presence measured from the timer falls
            // within the configured volatile threshold.
            if (wasMonitoring && _onlineSince.TryGetValue(removed.Key, out var started)
                && ObservationCategoryPolicy.IsVolatile(now - started, Data.Settings.VolatileThresholdSeconds))
                Log($"{removed.Value.Name} · Volatile: connection presence ended before the configured threshold.", now);
            SetOnlineCategory(profile, "offline", now);
            _onlineSince.Remove(removed.Key);
            _visible.Remove(removed.Key);
        }
        // Because this summary is always appended, a successful snapshot always returns true.
        Log(snapshot.Kind == WirelessDeviceKind.WiFiNetwork ? $"Wi-Fi scan returned {current.Count} networks." : "Bluetooth observation completed.", now);
        var retention = Data.Settings.ActivityLogRetentionMinutes;
        // A retention of zero or less keeps everything. With 60 minutes at 12:00, entries stamped
        // before 11:00 are pruned from both lists.
        if (retention > 0)
        {
            var cutoff = now.AddMinutes(-retention);
            Data.History.RemoveAll(entry => entry.Timestamp < cutoff);
            History.RemoveBefore(cutoff);
        }
        return before != Revision;
    }

    /// <summary>Adds the shared record used by both persistent storage and the grid model.</summary>
    private void AddObservation(RadioObservation item, ActivityLogDeviceActivity activity, DateTimeOffset now)
    {
        // Wi-Fi observations are labeled "Hotspot" and all others "Device", so a message reads
        // like "Hotspot appeared. Signal: …".
        var type = item.Kind == WirelessDeviceKind.WiFiNetwork ? "Hotspot" : "Device";
        var activityText = activity switch { ActivityLogDeviceActivity.Appeared => "appeared", ActivityLogDeviceActivity.Disappeared => "disappeared", _ => "observation changed" };
        var observedSignal = SignalStrengthDisplay.Format(item.SignalDbm);
        var entry = new ActivityLogEntry
        {
            Timestamp = now,
            Kind = item.Kind,
            Activity = activity,
            HotspotName = item.Name,
            HotspotAddress = item.Address,
            Message = $"{type} {activityText}. Signal: {observedSignal}",
            Observation = activity == ActivityLogDeviceActivity.Disappeared
                ? null
                : new ObservationData(1, item.SignalDbm, item.TechnicalDetails, true, true),
        };
        Append(entry);
    }

    /// <summary>Logs a session message that is not tied to one device.</summary>
    internal void Log(string message, DateTimeOffset now) => Append(new() { Timestamp = now, Activity = ActivityLogDeviceActivity.Changed, Message = message });
    /// <summary>Closes one history session.</summary>
    internal void Stop(DateTimeOffset now) { Log("App terminated.", now); _visible.Clear(); _monitoring.Clear(); }
    /// <summary>Updates a note and the annotation of the matching profile.</summary>
    internal void SetNote(string key, string note)
    {
        // A missing note counts as empty, so clearing a note that was never set changes nothing
        // and raises no revision.
        if (Data.Notes.GetValueOrDefault(key, "") == note) return;
        Data.Notes[key] = note;
        // The profile index lookup ignores case, so its annotation follows whenever the key
        // differs only in case.
        if (_profiles.TryGetValue(key, out var profile)) profile.Annotation = note;
        ProfileRevision++;
        Revision++;
    }

    /// <summary>Returns the profile of an observation, creating it when it is missing.</summary>
    internal ProfileRecord EnsureProfile(RadioObservation item)
    {
        var key = Key(item);
        // Seeing a Wi-Fi network again removes its stripped display name from the deleted list.
        if (item.Kind == WirelessDeviceKind.WiFiNetwork) Data.DeletedNetworks.Remove(WirelessDeviceIdentity.StripNetworkDisplayNamePrefix(item.Name));
        if (!_profiles.TryGetValue(key, out var profile))
        {
            // A new profile takes any saved note as its annotation, and its Key field holds the
            // observed name.
            profile = new() { Kind = item.Kind, Key = item.Name, Name = item.Name, Address = item.Address, Annotation = Data.Notes.GetValueOrDefault(Key(item), "") };
            // Kept in both Data.Profiles, which is saved, and the index used for lookups.
            Data.Profiles.Add(profile); _profiles.Add(key, profile);
            ProfileRevision++;
        }
        // Older observations are ignored so they cannot roll back the name, services or LastSeen.
        if (item.Timestamp >= profile.LastSeen)
        {
            // Only a change of name or non-empty services raises ProfileRevision; a newer LastSeen
            // alone does not.
            if (profile.Name != item.Name || (item.TechnicalDetails.Length > 0 && profile.Services != item.TechnicalDetails))
                ProfileRevision++;
            profile.LastSeen = item.Timestamp;
            profile.Name = item.Name;
            // Empty technical details keep the previously recorded services.
            if (item.TechnicalDetails.Length > 0) profile.Services = item.TechnicalDetails;
        }
        return profile;
    }

    internal ProfileRecord? Profile(string key) => _profiles.GetValueOrDefault(key);
    /// <summary>Remove only a profile; existing history keeps its recorded identity and observations.</summary>
    internal void RemoveProfile(string key)
    {
        // An unknown key is a no-op. History entries are kept and still carry the name and address
        // of the removed profile.
        if (!_profiles.Remove(key, out var profile)) return;
        Data.Profiles.Remove(profile);
        Data.Notes.Remove(key);
        Data.ObservedCategories.Remove(key);
        Changed();
    }

    internal void RemoveHistory(IReadOnlySet<ActivityLogEntry> entries)
    {
        // Both lists drop the entries contained in the set, and Revision is raised only when the
        // set is not empty.
        if (entries.Count == 0) return;
        Data.History.RemoveAll(entries.Contains);
        History.RemoveAll(entries.Contains);
        Revision++;
    }

    /// <summary>Remove metadata and current visibility; future scans create a fresh profile.</summary>
    internal void ResetObservation(string key)
    {
        // With the timer and visible entry gone, the next snapshot logs the device as Appeared and
        // EnsureProfile creates a new profile for it.
        RemoveProfile(key);
        _visible.Remove(key);
        _onlineSince.Remove(key);
        // Raises the counters even when no profile existed and RemoveProfile returned early.
        Changed();
    }

    internal void Changed() { Revision++; ProfileRevision++; }
    private void SetOnlineCategory(ProfileRecord profile, string value, DateTimeOffset now)
    {
        // Unchanged values are skipped, so each transition such as "new → offline" is logged once.
        if (profile.OnlineCategory == value) return;
        var previous = profile.OnlineCategory;
        profile.OnlineCategory = value;
        ProfileRevision++;
        Append(new() { Timestamp = now, Kind = profile.Kind, HotspotName = profile.Name, HotspotAddress = profile.Address, Activity = ActivityLogDeviceActivity.Changed, Message = "Online category changed: " + previous + " → " + value });
    }

    /// <summary>Changes the independent classification without changing the measured online state.</summary>
    internal void SetObservedCategory(ProfileRecord profile, string value, DateTimeOffset now)
    {
        // Stored apart from the profile, keyed "Kind:Address"; a key with no entry reads as "new",
        // so setting "new" on it does nothing.
        var key = profile.Kind + ":" + profile.Address;
        var previous = Data.ObservedCategories.GetValueOrDefault(key, "new");
        if (previous == value) return;
        Data.ObservedCategories[key] = value;
        Append(new() { Timestamp = now, Kind = profile.Kind, HotspotName = profile.Name, HotspotAddress = profile.Address, Activity = ActivityLogDeviceActivity.Changed, Message = "Observed category changed: " + previous + " → " + value });
    }

    /// <summary>Marks one radio source inactive after an explicit display state change.</summary>
    internal void Interrupt(WirelessDeviceKind kind)
    {
        // Stamped with the current UTC time. Presence timers are kept, but the next success
        // restarts them because monitoring is now false.
        _monitoring[kind] = false;
        Log($"{(kind == WirelessDeviceKind.WiFiNetwork ? "Wi-Fi" : "Bluetooth")} scan interrupted. Observation scope changed.", DateTimeOffset.UtcNow);
    }

    /// <summary>Adds an entry to the history kept in memory and on disk.</summary>
    internal void Append(ActivityLogEntry entry)
    {
        // Only unset location fields are filled from the current location state, so entries that
        // come with a location keep it.
        entry.LocationId ??= Locations.CurrentId;
        entry.LocationVisitId ??= Locations.VisitId;
        entry.LocationName ??= Locations.Name(entry.LocationId);
        Data.History.Add(entry);
        History.Add(entry);
        Revision++;
        EntryLogged?.Invoke(entry);
    }

    /// <summary>Persists a snapshot of the workspace; writes older than the last saved one are skipped.</summary>
    internal Task SaveAsync(CancellationToken token = default) => WriteAsync(CaptureState(), ++_saveSequence, token);

    /// <summary>
    /// Copies Data so a background write cannot see later edits: settings, profiles, connections
    /// and notes are copied. The history list is new but shares its entry objects, and it is left
    /// empty when KeepActivityLogOnDisk is off.
    /// </summary>
    internal DesktopWorkspaceState CaptureState() => new()
    {
        SchemaVersion = Data.SchemaVersion,
        AcceptedLicenseSha256 = Data.AcceptedLicenseSha256,
        Language = Data.Language,
        WiFiEnabled = Data.WiFiEnabled,
        BluetoothEnabled = Data.BluetoothEnabled,
        History = Data.Settings.KeepActivityLogOnDisk ? [.. Data.History] : [],
        Notes = new(Data.Notes),
        Settings = SnapshotSettings(),
        Profiles = [.. SnapshotProfiles()],
        Connections = SnapshotConnections(),
        ObservedCategories = new(Data.ObservedCategories),
        Original = CaptureMetadata(),
        DeletedNetworks = [.. Data.DeletedNetworks],
        LoadedAddresses = new(Data.LoadedAddresses, StringComparer.OrdinalIgnoreCase),
    };

    /// <summary>
    /// Network records are copied through Copy, while the device dictionary is a new dictionary
    /// over the existing values.
    /// </summary>
    private DesktopSavedData CaptureMetadata() => new()
    {
        Devices = new(Data.Original.Devices, StringComparer.OrdinalIgnoreCase),
        Networks = Data.Original.Networks.ToDictionary(
            pair => pair.Key,
            pair => pair.Value.Copy(),
            StringComparer.Ordinal),
    };

    internal Task<ProfileRecord[]> StoredProfilesAsync(WirelessDeviceKind kind, CancellationToken token)
    {
        // The copy is taken on the caller's thread; mapping and projection then run on the thread
        // pool.
        var snapshot = CaptureState();
        return Task.Run(() => DesktopProfileProjection.Build(kind, DesktopWorkspaceMapping.Write(snapshot)), token);
    }

    /// <summary>
    /// Only names in network display form match; the prefix is stripped to find the saved network
    /// record.
    /// </summary>
    internal NetworkHotspotRecord? NetworkPreference(string name) => WirelessDeviceIdentity.IsNetworkDisplayName(name)
        ? Data.Original.Networks.GetValueOrDefault(WirelessDeviceIdentity.StripNetworkDisplayNamePrefix(name))
        : null;
    /// <summary>
    /// An address is looked up as a Wi-Fi profile first, then as a Bluetooth one.
    /// </summary>
    internal ProfileRecord? DeviceProfile(string address) => _profiles.GetValueOrDefault(WirelessDeviceKind.WiFiNetwork + ":" + address)
        ?? _profiles.GetValueOrDefault(WirelessDeviceKind.Bluetooth + ":" + address);
    /// <summary>
    /// For Wi-Fi the key is the network name in the saved records; for other kinds it is a device
    /// address.
    /// </summary>
    internal string StoredAnnotation(WirelessDeviceKind kind, string key)
        => kind == WirelessDeviceKind.WiFiNetwork ? Data.Original.Networks.GetValueOrDefault(key)?.Annotation ?? ""
           : DeviceProfile(key)?.Annotation ?? "";
    internal (Func<ActivityLogEntry, bool> Predicate, string PolicyKey) CaptureInclusion()
    {
        // The ignored sets are copied at call time, so the returned predicate stays the same while
        // profiles change.
        var devices = Data.Profiles.Where(p => p.Ignored).Select(p => p.Address).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var networks = Data.Original.Networks.Where(p => p.Value.Ignored).Select(p => p.Key).ToHashSet(StringComparer.Ordinal);
        var mode = Data.Settings.IgnoredEventFilterMode;
        var locationScope = Locations.SelectedScope;
        // The policy key combines ignored devices, ignored networks, filter mode and location
        // scope, so a change to any of them gives a different cache key.
        var policyKey = ActivityLogSummaryCache.PolicyKey(
            devices.Select(d => "device:" + d).Concat(networks.Select(n => "network:" + n)), mode) + ":location:" + locationScope;
        return (entry => ObservationLocations.Includes(entry, locationScope) && !IgnoredObservationPolicy.Matches(
                    WirelessDeviceIdentity.IsNetworkDisplayName(entry.HotspotName ?? "")
                    && networks.Contains(WirelessDeviceIdentity.StripNetworkDisplayNamePrefix(entry.HotspotName)),
                    entry.HotspotAddress is not null && devices.Contains(entry.HotspotAddress), mode), policyKey);
    }
    /// <summary>Returns whether one exact observed name or address is marked important.</summary>
    internal bool IsImportant(string name, string address)
        => NetworkPreference(name)?.Important == true || DeviceProfile(address)?.Important == true;
    /// <summary>Returns whether an observation matches an ignored network or device under the current filter mode.</summary>
    internal bool ShouldSkip(string name, string? address)
    {
        // A null name is treated as empty, so it never matches a network record.
        var network = NetworkPreference(name ?? "");
        var device = address is not null ? DeviceProfile(address) : null;
        return IgnoredObservationPolicy.Matches(network?.Ignored == true, device?.Ignored == true, Data.Settings.IgnoredEventFilterMode);
    }

    internal void SetStoredProfile(WirelessDeviceKind kind, string key, string name, string annotation,
        bool important, bool ignored)
    {
        // For Wi-Fi the key is the network name; the record is un-deleted, created with the given
        // name if missing, and its flags are overwritten.
        if (kind == WirelessDeviceKind.WiFiNetwork)
        {
            Data.DeletedNetworks.Remove(key);
            if (!Data.Original.Networks.TryGetValue(key, out var stored)) Data.Original.Networks[key] = stored = new() { Name = name };
            (stored.Annotation, stored.Important, stored.Ignored) = (annotation, important, ignored);
        }
        else if (DeviceProfile(key) is { } device)
        {
            (device.Important, device.Ignored) = (important, ignored);
            // The device annotation is routed through SetNote so the note store and the profile
            // stay in step.
            SetNote(device.Kind + ":" + device.Address, annotation);
        }
        // Always raised, even when a device address matched no profile.
        Changed();
    }

    internal void RemoveStoredProfile(WirelessDeviceKind kind, string key)
    {
        if (kind == WirelessDeviceKind.WiFiNetwork)
        {
            // Marking the name deleted keeps it deleted until EnsureProfile sees the network
            // again.
            Data.Original.Networks.Remove(key); Data.DeletedNetworks.Add(key);
            Changed();
        }
        else if (DeviceProfile(key) is { } device)
        {
            // The address is recorded in LoadedAddresses before the profile and its note and
            // category are removed.
            Data.LoadedAddresses.Add(device.Address);
            RemoveProfile(device.Kind + ":" + device.Address);
        }
    }
    /// <summary>Returns a deep copy of the current settings.</summary>
    internal AppSettings SnapshotSettings()
        => JsonSerializer.Deserialize(JsonSerializer.SerializeToUtf8Bytes(Data.Settings, AppJsonContext.Default.AppSettings), AppJsonContext.Default.AppSettings)!;

    /// <summary>
    /// Copies every saved field, so callers can edit the result without touching live profiles.
    /// </summary>
    internal ProfileRecord[] SnapshotProfiles() => Data.Profiles.Select(p => new ProfileRecord
    {
        Kind = p.Kind, Key = p.Key, Name = p.Name, Address = p.Address, Services = p.Services,
        LastSeen = p.LastSeen, Annotation = p.Annotation, Important = p.Important, Ignored = p.Ignored,
        OnlineCategory = p.OnlineCategory,
    }).ToArray();
    internal ProfileRecord[] SnapshotAnalysisProfiles()
    {
        var records = SnapshotProfiles();
        foreach (var profile in records)
        {
            // Replaces the stored flags with the effective ones, which combine network
            // preferences, device flags and the current ignore filter mode.
            profile.Important = IsImportant(profile.Name, profile.Address);
            profile.Ignored = ShouldSkip(profile.Name, profile.Address);
        }
        return records;
    }

    /// <summary>
    /// Copies connected networks down to reviews, sessions and performance figures, so the snapshot
    /// shares no mutable records with Data.
    /// </summary>
    internal ConnectedNetworkData SnapshotConnections() => new()
    {
        Networks = [.. Data.Connections.Networks.Select(n => new ConnectedNetworkRecord
        {
            Key = n.Key, Name = n.Name,
            Rating = n.Rating,
            LocationReviews = n.LocationReviews.ToDictionary(
                pair => pair.Key,
                pair => new ConnectedNetworkReview { Rating = pair.Value.Rating, Notes = pair.Value.Notes },
                StringComparer.Ordinal),
            Notes = n.Notes, TechnicalDetails = n.TechnicalDetails, TechnicalDetailsObservedAt = n.TechnicalDetailsObservedAt,
            Sessions = [.. n.Sessions.Select(s => new ConnectionSession
            {
                Id = s.Id, Bssid = s.Bssid, Started = s.Started, LastObserved = s.LastObserved,
                LocationId = s.LocationId, LocationVisitId = s.LocationVisitId,
                ObservedSeconds = s.ObservedSeconds, InternetSeconds = s.InternetSeconds, InternetInterruptions = s.InternetInterruptions,
                EndReason = s.EndReason, LastInternet = s.LastInternet, TechnicalDetails = s.TechnicalDetails, TechnicalDetailsObservedAt = s.TechnicalDetailsObservedAt,
                Performance = s.Performance is null ? null : new()
                {
                    ReceivedBytes = s.Performance.ReceivedBytes, SentBytes = s.Performance.SentBytes,
                    MeasuredSeconds = s.Performance.MeasuredSeconds, ActiveSeconds = s.Performance.ActiveSeconds,
                    PeakMbps = s.Performance.PeakMbps,
                },
            })],
        })],
    };

    private async Task WriteAsync(DesktopWorkspaceState snapshot, long sequence, CancellationToken token)
    {
        // If cancelled while waiting, this throws before the try block, so no release is owed.
        await _writer.WaitAsync(token).ConfigureAwait(false);
        // Skips any save whose sequence is not newer than the last one written.
        try { if (sequence <= _savedSequence) return;
        var saved = await Task.Run(() => DesktopWorkspaceMapping.Write(snapshot), token).ConfigureAwait(false);
        _storage ??= new(_directory);
        await _storage.SaveAsync(saved, token).ConfigureAwait(false);
        // The license acceptance file is written only after the store succeeds, and only if the
        // snapshot's hash equals the current license hash.
        if (snapshot.AcceptedLicenseSha256 == LicenseAcceptanceStore.CurrentHash()) LicenseAcceptanceStore.Save(_directory);
        // Recorded only after a successful write, so after a failure an older pending save can
        // still run.
        _savedSequence = sequence; }
        finally { _writer.Release(); }
    }

    /// <summary>
    /// Returns the SHA-256 of the agreement bytes as 64 uppercase hex characters, the form compared
    /// with AcceptedLicenseSha256.
    /// </summary>
    internal static string LicenseHash(byte[] agreement) => Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(agreement));
    private static string RadioName(WirelessDeviceKind kind) => kind == WirelessDeviceKind.WiFiNetwork ? "Wi-Fi" : "Bluetooth";
}
