/*
 * Supplies the wording and small rules behind a network tools screen. It turns a tool kind into a
 * fixed set of display texts and a tool's current state into one status sentence. It also cleans
 * up a typed host name. It holds at most one refresh scope on the completed-results refresher,
 * open only while the running tool is the one selected.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
namespace HotspotObserver;

public sealed partial class NetworkToolsView : UserControl
{
    /// <summary>
    /// Called whenever the running or selected tool may have changed. Disposing first means this
    /// field never holds two open scopes at once. A new scope is opened only when both kinds match;
    /// otherwise the field is left null.
    /// </summary>
    void UpdateResultsRefreshScope()
    {
        // The null-conditional call makes the very first call, or a call after a mismatch, a no-op
        // here.
        _resultsRefreshScope?.Dispose();
        _resultsRefreshScope = _runningKind == _selectedKind
            ? _completedResultsRefresh.BeginRefresh()
            : null;
    }

    /// <summary>
    /// Blank or whitespace-only input falls back to DefaultHost; anything else is only trimmed, so
    /// "  example.com " becomes "example.com". No other validation happens here.
    /// </summary>
    static string NormalizeEnteredHost(string host) => string.IsNullOrWhiteSpace(host) ? DefaultHost : host.Trim();

    /// <summary>
    /// While running, a "Stopping" status shows its Details text; any other running status gives
    /// the title plus " is running.", as in "Route trace is running.". When idle, three known
    /// statuses get fixed sentences and every other status, including unknown ones, falls back to
    /// Details.
    /// </summary>
    static string StatusSentence(ToolState state, ToolPresentation presentation) => state.Running
        ? state.Status == "Stopping" ? state.Details : presentation.Title + " is running."
        : state.Status switch
        {
            "Complete" => "The summary is shown below and was added to Activity Log.",
            "Stopped and saved" => "The partial summary is shown below and was added to Activity Log.",
            "Ready" => "Choose Start when you are ready.",
            _ => state.Details
        };

    /// <summary>
    /// Each kind gets twelve positional texts and flags in a fixed order. ConnectionDetails is the
    /// only kind given false and an empty string where the other three pass true and host-entry
    /// guidance. Any other enum value throws ArgumentOutOfRangeException.
    /// </summary>
    static ToolPresentation Presentation(NetworkToolKind kind) => kind switch
    {
        NetworkToolKind.ContinuousLatency => new(
            "Continuous latency and packet loss",
            "latency test",
            "Send repeated ICMP echo requests until you choose Stop, then review response time, jitter, and packet loss.",
            "Uses ICMP echo requests. Some hosts and networks block or deprioritize ICMP, so timeouts or loss here do not by themselves prove application traffic is failing. Every saved summary is added to Activity Log; an unchanged, identified Wi-Fi connection links it to that network.",
            true,
            "Enter a host name or IP address, without a URL, port, or path.",
            "Start latency test",
            "Start continuous latency and packet-loss test",
            "Live latency summary",
            "Last saved latency summary",
            "No probes sent yet.",
            "Sending the first ICMP echo request…"),
        NetworkToolKind.DnsLookup => new(
            "DNS lookup",
            "DNS lookup",
            "Investigate DNS records, reverse names, resolver differences, delegation, DNSSEC evidence, email DNS and response timing, or resolve addresses through Windows.",
            "Choose an investigation before starting. Advanced checks send DNS requests to configured or selected resolvers and may contact authoritative servers. Every saved summary is added to Activity Log; an unchanged, identified Wi-Fi connection links it to that network.",
            true,
            "Enter a host name or IP address, without a URL, port, or path.",
            "Look up host",
            "Start DNS lookup",
            "Lookup status",
            "Last saved DNS lookup",
            "No lookup started yet.",
            "Resolving the host through Windows…"),
        NetworkToolKind.ConnectionDetails => new(
            "Connection details",
            "connection details",
            "Review the active network interfaces, local addresses, gateways, and DNS configuration reported by Windows.",
            "These details describe this computer's current Windows network configuration. They can change at any time and do not reveal the public internet address. Every saved summary is added to Activity Log; an unchanged, identified Wi-Fi connection links it to that network.",
            false,
            string.Empty,
            "Read connection details",
            "Read current connection details",
            "Current read status",
            "Last saved connection details",
            "No connection details read yet.",
            "Reading the current Windows network configuration…"),
        NetworkToolKind.RouteTrace => new(
            "Route trace",
            "route trace",
            "Follow the network path toward a host one hop at a time and keep a partial summary if you stop early.",
            "Uses ICMP with increasing hop limits. Some routers do not answer these probes, so an unanswered hop does not by itself prove the route is broken. Every saved summary is added to Activity Log; an unchanged, identified Wi-Fi connection links it to that network.",
            true,
            "Enter a host name or IP address, without a URL, port, or path.",
            "Start route trace",
            "Start route trace",
            "Live route",
            "Last saved route trace",
            "No hops measured yet.",
            "Resolving the host and preparing the first hop…"),
        _ => throw new ArgumentOutOfRangeException(nameof(kind))
    };
}
