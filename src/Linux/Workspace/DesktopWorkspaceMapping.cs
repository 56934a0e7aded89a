namespace HotspotObserver.Linux;

/// <summary>Converts between the workspace in memory and the store.</summary>
internal static class DesktopWorkspaceMapping
{
    /// <summary>
    /// The stored data for a state: its profiles replace the stored devices they were loaded from
    /// (LoadedAddresses), other stored devices are kept; network preferences are kept unless
    /// deleted and take the latest summary of the access points of that name.
    /// </summary>
    internal static DesktopSavedData Write(DesktopWorkspaceState state)
    {
        // Runs first, because the saved data shares the same Settings and profile objects.
        MigrateLegacyKeys(state);
        var devices = new Dictionary<string, ProfileRecord>(StringComparer.OrdinalIgnoreCase);
        foreach (var (address, device) in state.Original.Devices)
            if (!state.LoadedAddresses.Contains(address)) devices[address] = device;
        // Addresses ignore case, and a later profile with the same address replaces an earlier
        // one.
        foreach (var profile in state.Profiles) devices[profile.Address] = profile;
        var networks = new Dictionary<string, NetworkHotspotRecord>(StringComparer.Ordinal);
        foreach (var (name, network) in state.Original.Networks)
            if (!state.DeletedNetworks.Contains(name)) networks[name] = network.Copy();
        // Oldest first, so the latest access point of each name is applied last.
        foreach (var profile in state.Profiles.Where(profile => profile.Kind == WirelessDeviceKind.WiFiNetwork).OrderBy(profile => profile.LastSeen))
        {
            var name = WirelessDeviceIdentity.StripNetworkDisplayNamePrefix(profile.Name);
            // Profiles with a blank name or a deleted network produce no network record.
            if (name.Length == 0 || state.DeletedNetworks.Contains(name)) continue;
            if (!networks.TryGetValue(name, out var network))
                networks[name] = network = new() { Name = profile.Name, Annotation = profile.Annotation, Important = profile.Important, Ignored = profile.Ignored };
            // An equal LastSeen still applies, so the later profile in this order wins ties.
            if (profile.LastSeen < network.LastSeen) continue;
            (network.Services, network.LastSeen, network.OnlineCategory) = (profile.Services, profile.LastSeen, profile.OnlineCategory);
            // The category is looked up by the device identity (kind:address); without an entry,
            // the record keeps its current value.
            network.ObservedCategory = state.ObservedCategories.GetValueOrDefault(profile.Kind + ":" + profile.Address, network.ObservedCategory);
        }
        return new()
        {
            SchemaVersion = state.SchemaVersion, Language = state.Language, WiFiEnabled = state.WiFiEnabled,
            BluetoothEnabled = state.BluetoothEnabled, Settings = state.Settings, Networks = networks, Devices = devices,
            History = state.History, Notes = state.Notes, ObservedCategories = state.ObservedCategories, Connections = state.Connections,
            DeletedNetworks = state.DeletedNetworks,
        };
    }

    /// <summary>The state of stored data; nothing of it is read while the licence is not accepted.</summary>
    internal static DesktopWorkspaceState Read(DesktopSavedData saved, bool licenseAccepted)
    {
        // Without acceptance the state starts empty, and the stored data is never copied into it.
        if (!licenseAccepted) return new();
        return new()
        {
            SchemaVersion = saved.SchemaVersion, AcceptedLicenseSha256 = LicenseAcceptanceStore.CurrentHash(),
            Language = saved.Language, WiFiEnabled = saved.WiFiEnabled, BluetoothEnabled = saved.BluetoothEnabled,
            History = saved.History, Notes = saved.Notes, Settings = saved.Settings, Profiles = [.. saved.Devices.Values],
            Connections = saved.Connections, ObservedCategories = saved.ObservedCategories, Original = saved,
            LoadedAddresses = new(saved.Devices.Keys, StringComparer.OrdinalIgnoreCase), DeletedNetworks = saved.DeletedNetworks,
        };
    }

    /// <summary>Moves values read under old JSON keys into the current properties.</summary>
    private static void MigrateLegacyKeys(DesktopWorkspaceState state)
    {
        var settings = state.Settings;
        // A value read under a legacy key replaces the current one.
        if (settings.LegacyVolatileThresholdSecondsJsonMigration is { } volatileSeconds) settings.VolatileThresholdSeconds = volatileSeconds;
        if (settings.LegacyReliablePresenceSecondsJsonMigration is { } reliableSeconds) settings.ReliablePresenceSeconds = reliableSeconds;
        // The flags are combined with OR, so a flag set under either key stays on.
        settings.NotifyNetworkOnlineCategoryChanged |= settings.LegacyNotifyNetworkOnlineCategoryChangedJsonMigration;
        settings.NotifyDeviceOnlineCategoryChanged |= settings.LegacyNotifyDeviceOnlineCategoryChangedJsonMigration;
        settings.NotifyOnlineReliableCategoryMemberAdded |= settings.LegacyNotifyOnlineReliableCategoryMemberAddedJsonMigration;
        settings.NotifyOnlineReliableCategoryMemberRemoved |= settings.LegacyNotifyOnlineReliableCategoryMemberRemovedJsonMigration;
        // The legacy value fills in only when the current setting is unset.
        settings.SuppressSoundsForVolatileHotspots ??= settings.LegacySuppressSoundsForVolatileHotspotsJsonMigration;
        (settings.LegacyVolatileThresholdSecondsJsonMigration, settings.LegacyReliablePresenceSecondsJsonMigration) = (null, null);
        settings.LegacyNotifyNetworkOnlineCategoryChangedJsonMigration = settings.LegacyNotifyDeviceOnlineCategoryChangedJsonMigration = false;
        settings.LegacyNotifyOnlineReliableCategoryMemberAddedJsonMigration = settings.LegacyNotifyOnlineReliableCategoryMemberRemovedJsonMigration = false;
        settings.LegacySuppressSoundsForVolatileHotspotsJsonMigration = null;
        foreach (var profile in state.Profiles.Where(profile => profile.LegacyOnlineCategoryJsonMigration is not null))
        {
            // A legacy category replaces the current one.
            profile.OnlineCategory = profile.LegacyOnlineCategoryJsonMigration!;
            profile.LegacyOnlineCategoryJsonMigration = null;
        }
    }
}
