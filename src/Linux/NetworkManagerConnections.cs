/*
 * Talks to NetworkManager over the system D-Bus to read Wi-Fi devices, saved wireless profiles and
 * permissions, match scanned networks to usable profiles, and switch connections. AdaptersAsync
 * and ProfilesAsync take fresh snapshots from the bus on each call. Match combines one scan
 * observation with an adapter snapshot and the profile list. ConnectAsync rereads the adapter to
 * reject a stale snapshot, activates a saved profile or a new open one, and polls until it
 * settles, times out or needs user secrets. SamplesAsync and Counters add per-interface traffic
 * figures read from sysfs for connected adapters.
 */
using System.Globalization;
using System.Collections;
using System.Net.NetworkInformation;
using System.Text;
using Tmds.DBus;
namespace HotspotObserver.Linux;

/// <summary>
/// The bus accessor is asked for its connection in every method, and proxies are created per call
/// rather than kept in fields.
/// </summary>
internal sealed class NetworkManagerConnections(SystemBus bus)
{
    private const string Service = "org.freedesktop.NetworkManager";
    private const string Root = "/org/freedesktop/NetworkManager";

    /// <summary>
    /// Returns NetworkManager's permission table keyed by full action names;
    /// CanConnectAutomatically and CanManageAutoconnect read this table.
    /// </summary>
    internal async Task<IDictionary<string, string>> AutomaticConnectionPermissionsAsync(CancellationToken token)
        => await (await bus.GetAsync(token).ConfigureAwait(false)).CreateProxy<INetworkManager>(Service, Root)
            .GetPermissionsAsync().WaitAsync(token).ConfigureAwait(false);

    internal static bool CanConnectAutomatically(IDictionary<string, string> permissions, bool createProfile)
    {
        // Only an exact yes counts; any other value, or a missing key, denies the action.
        bool Allowed(string permission) => permissions.TryGetValue("org.freedesktop.NetworkManager." + permission, out var value) && value == "yes";
        // Network control is always required, and settings.modify.system only when a profile must
        // be created; for example, createProfile true with network-control yes but no
        // settings.modify.system entry yields false.
        return CanManageAutoconnect(permissions) && (!createProfile || Allowed("settings.modify.system"));
    }

    internal static bool CanManageAutoconnect(IDictionary<string, string> permissions)
        => permissions.TryGetValue("org.freedesktop.NetworkManager.network-control", out var value)
        && value == "yes";

    internal async Task<LinuxWiFiAdapter[]> AdaptersAsync(CancellationToken token)
    {
        var connection = await bus.GetAsync(token).ConfigureAwait(false);
        var manager = connection.CreateProxy<INetworkManager>(Service, Root);
        var adapters = new List<LinuxWiFiAdapter>();
        // Each device is queried in turn, so a failure or cancellation on any one of them aborts
        // the whole listing.
        foreach (var path in await manager.GetDevicesAsync().WaitAsync(token).ConfigureAwait(false))
        {
            var proxy = connection.CreateProxy<IBusProperties>(Service, path);
            var device = await proxy.GetAllAsync("org.freedesktop.NetworkManager.Device").WaitAsync(token).ConfigureAwait(false);
            // Type 2 is NetworkManager's Wi-Fi device type; other devices are skipped before the
            // wireless interface is read.
            if (Value<uint>(device, "DeviceType") != 2) continue;
            var wireless = await proxy.GetAllAsync("org.freedesktop.NetworkManager.Device.Wireless").WaitAsync(token).ConfigureAwait(false);
            // The root path / is NetworkManager's marker for no object, and PathValue also returns
            // it for an absent property, so / flows through as the no-connection value.
            var activePath = PathValue(device, "ActiveConnection");
            var activeProfile = "/";
            var activeProfileName = "";
            if (activePath != "/")
            {
                // The active connection object supplies the saved profile path behind it and its
                // display id.
                var active = await connection.CreateProxy<IBusProperties>(Service, new ObjectPath(activePath))
                    .GetAllAsync("org.freedesktop.NetworkManager.Connection.Active").WaitAsync(token).ConfigureAwait(false);
                activeProfile = PathValue(active, "Connection");
                activeProfileName = Value<string>(active, "Id") ?? "";
            }
            // State 30 or above and state 100 feed two separate flags, and AvailableConnections
            // becomes an ordinal set of profile paths that Match checks membership against.
            adapters.Add(new LinuxWiFiAdapter(path.ToString(), Value<string>(device, "Interface") ?? "",
                Value<uint>(device, "State") >= 30, Value<uint>(device, "State") == 100,
                PathValue(wireless, "ActiveAccessPoint"), activePath, activeProfile,
                new HashSet<string>((Value<ObjectPath[]>(device, "AvailableConnections") ?? []).Select(p => p.ToString()), StringComparer.Ordinal),
                activeProfileName,
                Value<uint>(device, "Ip4Connectivity"), Value<uint>(device, "Ip6Connectivity")));
        }
        return [.. adapters];
    }

    internal async Task<LinuxWiFiProfile[]> ProfilesAsync(CancellationToken token)
    {
        var connection = await bus.GetAsync(token).ConfigureAwait(false);
        var settings = connection.CreateProxy<INetworkSettings>(Service, "/org/freedesktop/NetworkManager/Settings");
        var paths = await settings.ListConnectionsAsync().WaitAsync(token).ConfigureAwait(false);
        var profiles = new List<LinuxWiFiProfile>();
        foreach (var path in paths)
        {
            var item = await connection.CreateProxy<INetworkProfile>(Service, path).GetSettingsAsync().WaitAsync(token).ConfigureAwait(false);
            // Only profiles of type 802-11-wireless that also carry a wireless section are kept;
            // other connection types are skipped.
            if (item.TryGetValue("connection", out var meta) && Value<string>(meta, "type") == "802-11-wireless" && item.TryGetValue("802-11-wireless", out var wireless))
            {
                // No security section means an open profile, recorded as none; a section without
                // key-mgmt becomes unknown, which MatchesSecurity never matches.
                var security = item.TryGetValue("802-11-wireless-security", out var value)
                    ? Value<string>(value, "key-mgmt") ?? "unknown" : "none";
                // The SSID is raw bytes, kept both as UTF-8 text and as uppercase hex; Match
                // prefers the hex because invalid UTF-8 bytes are replaced during text decoding.
                var ssid = Value<byte[]>(wireless, "ssid") ?? [];
                profiles.Add(new LinuxWiFiProfile(path.ToString(), Value<string>(meta, "uuid") ?? "",
                    Value<string>(meta, "id") ?? "", Encoding.UTF8.GetString(ssid), security,
                    Convert.ToHexString(ssid), RequiresUserAuthorization(item)));
            }
        }
        return [.. profiles];
    }

    // NetworkManager reports these flags when secrets are owned by an agent
    // or a user rather than the system settings store.
    internal static bool RequiresUserAuthorization(IDictionary<string, IDictionary<string, object>> settings)
    {
        // A section counts when any listed key holds a uint with either of its two low bits set;
        // for example, psk-flags 1 or 2 gives true, while 0 or 4 gives false, and values of other
        // types are ignored.
        bool Flags(string section, params string[] names)
            => settings.TryGetValue(section, out var values) && names.Any(name =>
                values.TryGetValue(name, out var value) && value is uint flags && (flags & 3) != 0);
        return Flags("802-11-wireless-security", "psk-flags", "wep-key-flags", "leap-password-flags")
            || Flags("802-1x", "password-flags", "password-raw-flags", "private-key-password-flags",
                "phase2-private-key-password-flags", "pin-flags", "ca-cert-password-flags",
                "client-cert-password-flags", "phase2-ca-cert-password-flags", "phase2-client-cert-password-flags");
    }

    /// <summary>
    /// Open networks are recognised only from the text of TechnicalDetails, so this depends on the
    /// exact wording the scanner writes.
    /// </summary>
    internal static bool IsOpen(RadioObservation item)
        => item.TechnicalDetails.Contains("Authentication: Open80211", StringComparison.Ordinal);

    /// <summary>
    /// A profile matches when its SSID agrees, the adapter lists it as available and its key-mgmt
    /// fits the observed authentication. Hex SSIDs are compared when both sides have them;
    /// otherwise text is compared, and an empty observed SSID matches nothing. Ordering by ordinal
    /// path makes the same profile win each time.
    /// </summary>
    internal static LinuxWiFiProfile? Match(RadioObservation item, LinuxWiFiAdapter adapter, IEnumerable<LinuxWiFiProfile> profiles)
        => profiles.Where(p => ((item.SsidHex.Length > 0 && p.SsidHex.Length > 0) ? item.SsidHex == p.SsidHex : item.Ssid.Length > 0 && p.Ssid == item.Ssid)
            && adapter.AvailableProfiles.Contains(p.Path) && MatchesSecurity(item, p.Security))
            .OrderBy(p => p.Path, StringComparer.Ordinal).FirstOrDefault();

    /// <summary>
    /// Maps NetworkManager key-mgmt values to authentication text. The trailing comma after Rsna
    /// and Wpa keeps them from matching RsnaPsk or WpaPsk, and unknown modes never match.
    /// </summary>
    private static bool MatchesSecurity(RadioObservation item, string security) => security switch
    {
        "none" => IsOpen(item),
        "wpa-psk" => item.TechnicalDetails.Contains("Authentication: RsnaPsk", StringComparison.Ordinal)
            || item.TechnicalDetails.Contains("Authentication: WpaPsk", StringComparison.Ordinal),
        "sae" => item.TechnicalDetails.Contains("Authentication: Wpa3Sae", StringComparison.Ordinal),
        "owe" => item.TechnicalDetails.Contains("Authentication: Owe", StringComparison.Ordinal),
        "wpa-eap" or "ieee8021x" => item.TechnicalDetails.Contains("Authentication: Rsna,", StringComparison.Ordinal)
            || item.TechnicalDetails.Contains("Authentication: Wpa,", StringComparison.Ordinal),
        _ => false
    };

    internal async Task ConnectAsync(RadioObservation target, LinuxWiFiAdapter adapter, LinuxWiFiProfile? profile, CancellationToken token, bool automatic = false)
    {
        var connection = await bus.GetAsync(token).ConfigureAwait(false);
        var manager = connection.CreateProxy<INetworkManager>(Service, Root);
        // In automatic mode, user-owned secrets or missing permissions stop the attempt before
        // anything on the device changes.
        if (automatic)
        {
            if (profile?.RequiresUserAuthorization == true
                || !CanConnectAutomatically(await manager.GetPermissionsAsync().WaitAsync(token).ConfigureAwait(false), createProfile: profile == null))
                throw new WiFiUserAuthorizationRequiredException();
        }
        // The adapter is read again and compared with the caller's snapshot; if it vanished, or
        // its connected flag or profile changed, the switch is refused.
        var current = (await AdaptersAsync(token).ConfigureAwait(false)).FirstOrDefault(a => a.Path == adapter.Path);
        if (current == null || current.Connected != adapter.Connected || current.Profile != adapter.Profile)
            throw new InvalidOperationException("The current Wi-Fi connection changed. Try re-choosing again.");
        // This is the last check of the caller's token, because the switch callback and the waits
        // use no caller token.
        token.ThrowIfCancellationRequested();
        // A restore callback is passed only when the adapter was connected under a real profile;
        // otherwise there is nothing to return to.
        await WiFiReselection.SwitchAsync(async () =>
            {
                ObjectPath active;
                if (profile != null)
                    active = await manager.ActivateConnectionAsync(new ObjectPath(profile.Path), new ObjectPath(adapter.Path), new ObjectPath(target.ObjectPath)).ConfigureAwait(false);
                else
                {
                    // Without a profile, only open networks can be joined, since no secrets are
                    // supplied.
                    if (!IsOpen(target)) throw new InvalidOperationException("A saved profile is required for this network.");
                    // The new profile has autoconnect off, and its SSID bytes come from the hex
                    // form when present so non-UTF-8 names stay exact.
                    var profileSettings = new Dictionary<string, IDictionary<string, object>>
                    {
                        ["connection"] = new Dictionary<string, object> { ["id"] = target.Ssid, ["type"] = "802-11-wireless", ["autoconnect"] = false },
                        ["802-11-wireless"] = new Dictionary<string, object>
                        {
                            ["ssid"] = target.SsidHex.Length > 0 ? Convert.FromHexString(target.SsidHex) : Encoding.UTF8.GetBytes(target.Ssid),
                            ["mode"] = "infrastructure"
                        }
                    };
                    var result = await manager.AddAndActivateConnectionAsync(profileSettings, new ObjectPath(adapter.Path), new ObjectPath(target.ObjectPath)).ConfigureAwait(false);
                    active = result.activeConnection;
                }
                // Authorization prompts are rejected only for automatic attempts; manual ones keep
                // waiting so the user can enter secrets.
                return await WaitActivationAsync(active, rejectAuthorization: automatic).ConfigureAwait(false);
            },
            adapter.Connected && adapter.Profile != "/" ? () => RestoreAsync() : null,
            "The recommended network could not be connected.",
            " The previous connection could not be restored; open system Wi-Fi settings.");

        // Succeeds at once if the adapter is already back on its original profile; otherwise it
        // reactivates that profile on the original access point and rejects prompts.
        // CancellationToken.None keeps caller cancellation from abandoning the restore.
        async Task<bool> RestoreAsync()
        {
            var restored = (await AdaptersAsync(CancellationToken.None).ConfigureAwait(false)).FirstOrDefault(a => a.Path == adapter.Path);
            if (restored != null && restored.Connected && restored.Profile == adapter.Profile) return true;
            return await WaitActivationAsync(await manager.ActivateConnectionAsync(new ObjectPath(adapter.Profile), new ObjectPath(adapter.Path), new ObjectPath(adapter.AccessPoint)).ConfigureAwait(false), rejectAuthorization: true).ConfigureAwait(false);
        }

        async Task<bool> WaitActivationAsync(ObjectPath active, bool rejectAuthorization)
        {
            // Polling is capped at 60 seconds by this deadline, not by the caller's token.
            using var deadline = new CancellationTokenSource(TimeSpan.FromSeconds(60));
            var properties = connection.CreateProxy<IBusProperties>(Service, active);
            // A device in NeedAuth is waiting for secrets that the user has to supply.
            var device = connection.CreateProxy<IBusProperties>(Service, new ObjectPath(adapter.Path));
            try
            {
                while (true)
                {
                    // Active state 2 ends the wait as success and 4 as failure; any other state
                    // keeps the loop polling every 250 ms.
                    var state = await properties.GetAsync<uint>("org.freedesktop.NetworkManager.Connection.Active", "State")
                        .WaitAsync(deadline.Token).ConfigureAwait(false);
                    if (state == 2) return true;
                    if (state == 4) return false;
                    // Device state 60 is the need-auth state; the activation is torn down before
                    // throwing so the device is not left waiting for secrets.
                    if (rejectAuthorization && await device.GetAsync<uint>("org.freedesktop.NetworkManager.Device", "State")
                            .WaitAsync(deadline.Token).ConfigureAwait(false) == 60)
                    {
                        await manager.DeactivateConnectionAsync(active).WaitAsync(deadline.Token).ConfigureAwait(false);
                        throw new WiFiUserAuthorizationRequiredException();
                    }
                    await Task.Delay(250, deadline.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException) when (deadline.IsCancellationRequested)
            {
                // On timeout, the pending activation is deactivated under its own 10-second limit,
                // since the deadline has already fired, and failure is reported. Cancellations not
                // caused by the deadline are not caught.
                await manager.DeactivateConnectionAsync(active).WaitAsync(TimeSpan.FromSeconds(10)).ConfigureAwait(false);
                return false;
            }
        }
    }

    /// <summary>
    /// An adapter is sampled only when it is connected with a profile, has a non-empty name and
    /// reports some IPv4 or IPv6 connectivity.
    /// </summary>
    internal async Task<ConnectedNetworkSample[]> SamplesAsync(IReadOnlyList<RadioObservation> observations, CancellationToken token)
        => [.. (await AdaptersAsync(token).ConfigureAwait(false))
            .Where(a => a.Connected && a.Profile != "/" && a.Name.Length > 0 && (a.Ip4Connectivity != 0 || a.Ip6Connectivity != 0))
            .Select(adapter =>
        {
            // The observation for the adapter's current access point supplies name, details and
            // address, with fallbacks when none is found; connectivity 4 on either IP family sets
            // the fourth argument.
            var item = observations.FirstOrDefault(o => o.Adapter == adapter.Path && o.ObjectPath == adapter.AccessPoint);
            return new ConnectedNetworkSample(adapter.Profile, item?.Name ?? adapter.Name, true,
                adapter.Ip4Connectivity == 4 || adapter.Ip6Connectivity == 4, item?.TechnicalDetails ?? "",
                item?.Address ?? "", Counters(adapter.Interface));
        })];

    internal static WiFiTrafficCounters? Counters(string name)
    {
        // The name becomes part of a sysfs path, so only ASCII letters, digits, underscore, hyphen
        // and dot are accepted; an empty or other name yields null without touching files.
        if (name.Length == 0 || name.Any(c => !char.IsAsciiLetterOrDigit(c) && c != '_' && c != '-' && c != '.')) return null;
        // A missing interface, unreadable file or non-numeric content yields null instead of
        // failing the sample.
        try
        {
            return new(
                long.Parse(File.ReadAllText("/sys/class/net/" + name + "/statistics/rx_bytes").Trim(), CultureInfo.InvariantCulture),
                long.Parse(File.ReadAllText("/sys/class/net/" + name + "/statistics/tx_bytes").Trim(), CultureInfo.InvariantCulture));
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException or FormatException) { return null; }
    }

    /// <summary>
    /// Builds a text report of each interface that is up: name and description, then one line per
    /// unicast address, gateway and DNS server, with a blank line between interfaces.
    /// </summary>
    internal static string ConnectionDetails()
        => string.Join("\n\n", NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up).Select(n => {
            var p = n.GetIPProperties();
            return n.Name + "\n" + n.Description + "\n" + string.Join("\n", p.UnicastAddresses.Select(a => "Address: " + a.Address))
                + "\n" + string.Join("\n", p.GatewayAddresses.Select(a => "Gateway: " + a.Address))
                + "\n" + string.Join("\n", p.DnsAddresses.Select(a => "DNS: " + a));
        }));

    private static T? Value<T>(IDictionary<string, object> fields, string key)
        => NetworkManagerWiFiObserver.Value<T>(fields, key);
    /// <summary>
    /// Gives / for a missing or non-path value, the same marker NetworkManager uses for no object,
    /// so callers test a single value.
    /// </summary>
    private static string PathValue(IDictionary<string, object> fields, string key)
        => fields.TryGetValue(key, out var value) && value is ObjectPath path ? path.ToString() : "/";
}
