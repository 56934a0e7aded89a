/*
 * Chooses and connects to a better Wi-Fi network on Linux, either on request or automatically, and
 * returns a status message or null. SelectAsync first checks a re-entry flag and, for automatic
 * runs, a retry time. It then takes a process-wide gate, reads the adapters and applies the policy
 * settings. It ranks the freshly scanned networks, builds one candidate per network, lets
 * WiFiReselection pick one and connects to it. Between calls the instance remembers networks that
 * turned out to need user authorization and whether the deferral message was already shown.
 * OptionsChanged clears both the retry time and that memory.
 */
using Tmds.DBus;

namespace HotspotObserver.Linux;

// Serializes Wi-Fi operations in this process.
internal static class LinuxWiFiOperations
{
    /// <summary>
    /// A semaphore with one slot, so only one Wi-Fi operation holds it at a time.
    /// </summary>
    internal static readonly SemaphoreSlim Gate = new(1);
}
internal sealed class LinuxWiFiAutomation(NetworkManagerConnections connections)
{
    /// <summary>
    /// The earliest time the next automatic attempt may run. Its default value lets the first
    /// attempt run at once.
    /// </summary>
    private DateTimeOffset _nextAttempt;
    private bool _running, _permissionDeferred;
    /// <summary>
    /// Authorization keys, as built by AuthorizationKey, for networks whose automatic connection
    /// failed because user authorization is required.
    /// </summary>
    private readonly HashSet<string> _authorizationRequired = new(StringComparer.Ordinal);
    /// <summary>
    /// Lets the next automatic call run immediately and forgets learned authorization requirements,
    /// so a settings change is re-evaluated from scratch.
    /// </summary>
    internal void OptionsChanged() { _nextAttempt = DateTimeOffset.MinValue; _authorizationRequired.Clear(); }
    /// <summary>
    /// Saved profiles are keyed by Id. Unsaved networks are keyed by hex SSID plus SSID, so two
    /// networks whose readable SSIDs look alike still get different keys.
    /// </summary>
    private static string AuthorizationKey(RadioObservation observation, LinuxWiFiProfile? profile) => profile is null ? "network:" + observation.SsidHex + ":" + observation.Ssid : "profile:" + profile.Id;
    internal async Task<string?> SelectAsync(bool automatic,AppSettings settings,RadioObservation[] visible,ProfileRecord[] profiles,
        IEnumerable<ActivityLogEntry> history,ConnectedNetworkData sessions,CancellationToken token)
    {
        // The retry time is set before any work, so an automatic attempt that returns early or
        // fails still waits a full RetryInterval before the next one.
        if(_running||automatic&&DateTimeOffset.UtcNow<_nextAttempt)return null;_running=true;if(automatic)_nextAttempt=DateTimeOffset.UtcNow+WiFiAutomationPolicy.RetryInterval;
        // The finally block below is not reached if WaitAsync throws, so the re-entry flag is
        // cleared here. The entered flag ensures the gate is released only when it was taken.
        var entered=false;try{await LinuxWiFiOperations.Gate.WaitAsync(token);entered=true;}catch{_running=false;throw;}
        try
        {
            var adapters=await connections.AdaptersAsync(token);
            // This check runs for manual calls too, so with two connected adapters no selection is
            // made at all.
            var current=adapters.Where(a=>a.Connected).ToArray();if(current.Length>1)return"More than one Wi-Fi adapter is connected. Automatic selection is deferred.";
            var currentAdapter=current.SingleOrDefault();
            var options=new WiFiAutomationOptions(settings.KeepWiFiConnected,settings.AutomaticallySwitchWiFi,
                    settings.SwitchWiFiOnlyWhenIdle,settings.AllowOpenWiFiNetworks,settings.OnlyKnownInternetWiFiNetworks);
            if(automatic&&!WiFiAutomationPolicy.ShouldChoose(currentAdapter is not null,options))return null;
            if(currentAdapter is not null&&automatic&&options.OnlyWhenIdle)
            {
                // Idle is judged by comparing the interface counters sampled before and after
                // IdleObservationInterval. Traffic during that window skips this round.
                var before=NetworkManagerConnections.Counters(currentAdapter.Interface);
                await Task.Delay(WiFiAutomationPolicy.IdleObservationInterval,token);
                if(!WiFiAutomationPolicy.IsIdle(before,NetworkManagerConnections.Counters(currentAdapter.Interface)))return null;
            }
            var saved=await connections.ProfilesAsync(token);var now=DateTimeOffset.UtcNow;
            // Only Wi-Fi observations at most two minutes old take part, both in ranking and as
            // candidates.
            var fresh=visible.Where(o=>o.Kind==WirelessDeviceKind.WiFiNetwork&&now-o.Timestamp<=TimeSpan.FromMinutes(2)).ToArray();
            var recommendations=await Task.Run(()=>NetworkRecommendations.Build(profiles,fresh.Select(o=>new RecommendationObservation(
                o.Name,o.Address,o.Timestamp,o.SignalDbm,o.TechnicalDetails)).ToArray(),history,now,token,
                sessions:sessions,weightMode:settings.WiFiRatingWeightMode),token);
            // The current network is found by matching both the adapter path and the access point
            // object path reported by that adapter.
            var connectedObservation=currentAdapter is null?null:fresh.FirstOrDefault(o=>o.Adapter==currentAdapter.Path&&o.ObjectPath==currentAdapter.AccessPoint);
            if(currentAdapter is not null&&connectedObservation is null)
                return"The connected network is missing from the current scan; selection is deferred.";
            var currentKey=connectedObservation is null?null:ActivityStatistics.Identity(WirelessDeviceKind.WiFiNetwork,connectedObservation.Name,connectedObservation.Address);
            var scores=recommendations.ToDictionary(r=>r.Key,r=>r.Score,StringComparer.Ordinal);
            // Permissions are only queried for automatic runs. Manual runs never need them because
            // requiresAuthorization is forced to false.
            var permissions=automatic?await connections.AutomaticConnectionPermissionsAsync(token):null;
            // A snapshot copy is used inside Task.Run, so the background work does not read the
            // live set.
            var authorizationRequiredKeys=_authorizationRequired.ToHashSet(StringComparer.Ordinal);
            var candidates=await Task.Run(()=>fresh.Select(o=>
            {
                token.ThrowIfCancellationRequested();
                // While connected, only the adapter already in use may carry candidates, so
                // selection never switches to a second adapter.
                var adapter=adapters.FirstOrDefault(a=>a.Path==o.Adapter&&a.Available&&(currentAdapter is null||currentAdapter.Path==a.Path));
                var profile=adapter is null?null:NetworkManagerConnections.Match(o,adapter,saved);
                var key=ActivityStatistics.Identity(WirelessDeviceKind.WiFiNetwork,o.Name,o.Address);
                var score=scores.GetValueOrDefault(key);
                // A candidate needs an available adapter and, for automatic runs with
                // OnlyKnownInternet, a session history showing internet. CanConnect must also
                // accept it; manual runs always allow open networks.
                var candidate=adapter is not null&&
                    (!automatic||!options.OnlyKnownInternet||WiFiAutomationPolicy.HasKnownInternet(sessions,o.Ssid,o.Address))&&
                    WiFiAutomationPolicy.CanConnect(NetworkManagerConnections.IsOpen(o),profile is not null,!automatic||options.AllowOpenNetworks);
                bool requiresAuthorization;
                // A profile flag or a key learned from an earlier failure wins; otherwise the
                // queried permissions decide, depending on whether a new profile would be created.
                if(!automatic)requiresAuthorization=false;
                else if(profile?.RequiresUserAuthorization==true||authorizationRequiredKeys.Contains(AuthorizationKey(o,profile)))
                    requiresAuthorization=true;
                else requiresAuthorization=!NetworkManagerConnections.CanConnectAutomatically(permissions,profile is null);
                return(observation:o,adapter,profile,choice:new WiFiChoice(o.ObjectPath,key,score,candidate,requiresAuthorization));
            }).ToArray(),token);
            // Without a current network, the current score passed in is 0.
            var choice=WiFiReselection.Choose(candidates.Select(c=>c.choice),currentKey,currentKey is null?0:
                scores.GetValueOrDefault(currentKey));
            if(choice is null)
            {
                // The authorization message is returned only once in a row. Later identical rounds
                // return null until a round ends differently.
                if(automatic&&candidates.Any(c=>c.choice.Connectable&&c.choice.RequiresUserAuthorization))
                {
                    if(_permissionDeferred)return null;
                    _permissionDeferred=true;return"Networks requiring user authorization are ineligible for automatic connection. Observation continues.";
                }
                _permissionDeferred=false;
                return automatic?null:"No better connectable Wi-Fi network is available.";
            }
            var target=candidates.First(c=>c.choice==choice);token.ThrowIfCancellationRequested();_permissionDeferred=false;
            // Only automatic runs turn an authorization failure into a remembered key. Manual runs
            // let every exception propagate.
            try{await connections.ConnectAsync(target.observation,target.adapter,target.profile,token,automatic);}
            catch(Exception ex) when(automatic&&ex.GetBaseException() is WiFiUserAuthorizationRequiredException)
            { _authorizationRequired.Add(AuthorizationKey(target.observation,target.profile));
              return"This network requires user authorization and is ineligible for automatic connection. Observation continues."; }
            return"Connected to "+target.observation.Name+".";
        }
        finally{if(entered)LinuxWiFiOperations.Gate.Release();_running=false;}
    }
}
