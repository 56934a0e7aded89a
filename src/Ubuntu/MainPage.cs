/*
 * Connects the page's network-tool and speedtest panels to runners that record a log entry for
 * each completed run and then save the workspace. Each delegate captures the network generation,
 * location id and location visit before its run, together with a sample of the visible
 * connections. LogToolAsync compares these with the state after the run to decide whether the
 * entry keeps its location and which Wi-Fi network it is tied to. Failures are written to the
 * workspace log instead.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using HotspotObserver.Linux;

namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage : Page
{
	private void ConfigureTools()
	{
		_tools.NavigateToInvestigationView = Navigate;
		var diagnostics = new NetworkToolRunner();
		// Both panels share the page's busy counter and lifetime token.
		_tools.NetworkTools.BeginBusyOperation = _tools.Speedtest.BeginBusyOperation = _busy.Begin;
		_tools.NetworkTools.ShutdownToken = _tools.Speedtest.ShutdownToken = _lifetime.Token;
		_tools.NetworkTools.RunToolAsync = async (kind, host, progress, token) => {
			// This is read before any await, so a network change during the run shows up as a
			// different generation in LogToolAsync.
			var generation = Interlocked.Read(ref _networkGeneration);
			var locationId = _workspace.Locations.CurrentId;
			var locationVisit = _workspace.Locations.VisitId;
			var before = await _connections.SamplesAsync(_workspace.Visible.ToArray(), token);
			var result = await diagnostics.RunAsync(kind, host, _tools.NetworkTools.DnsOptions, progress, async cancellation => {
				var details = await Task.Run(NetworkManagerConnections.ConnectionDetails, cancellation);
				return new NetworkToolResult(NetworkToolKind.ConnectionDetails, details, false);
			}, token);
			// Once the page is closing, logging is skipped but the result is still returned.
			if (!_closing) await LogToolAsync(result.Summary, generation, before, locationId, locationVisit);
			return result;
		};
		_tools.Speedtest.RunTestAsync = async (mode, progress, token) => {
			var generation = Interlocked.Read(ref _networkGeneration);
			var locationId = _workspace.Locations.CurrentId;
			var locationVisit = _workspace.Locations.VisitId;
			var before = await _connections.SamplesAsync(_workspace.Visible.ToArray(), token);
			using var http = SpeedtestService.CreateHttpClient();
			var result = await new SpeedtestService(http).RunAsync(mode, progress, token);
			if (!_closing) await LogToolAsync(SpeedtestNetworkLog.CreateEntry(result, null).Message, generation, before, locationId, locationVisit);
			return result;
		};
		_tools.NetworkTools.ToolFailed = (kind, error) =>
			_workspace.Log($"{kind} tool failed: {error.Message}", DateTimeOffset.UtcNow);
		_tools.Speedtest.TestFailed = error => _workspace.Log($"Speedtest failed: {error.Message}", DateTimeOffset.UtcNow);
	}
	private async Task LogToolAsync(string summary, long generation, ConnectedNetworkSample[] before, string locationId, string locationVisit)
	{
		// The lifetime token is used here instead of the tool's token, so the after-sample isn't
		// stopped by cancelling the tool.
		var after = await _connections.SamplesAsync(_workspace.Visible.ToArray(), _lifetime.Token);
		// A BSSID change between the two samples, or a generation change, leaves the entry without
		// a network.
		var attached = before.Length == 1 && after.Length == 1
			&& before[0].Key == after[0].Key && before[0].Bssid == after[0].Bssid
			&& generation == Interlocked.Read(ref _networkGeneration) ? after[0] : null;
		_workspace.Append(new ActivityLogEntry {
			Timestamp = DateTimeOffset.UtcNow, Message = summary,
			LocationId = _workspace.Locations.VisitId == locationVisit ? locationId : "",
			Kind = attached is null ? null : WirelessDeviceKind.WiFiNetwork,
			HotspotName = attached?.Name, HotspotAddress = attached?.Bssid,
			Activity = ActivityLogDeviceActivity.Unknown
		});
		using var busy = _busy.Begin();
		await _workspace.SaveAsync();
	}
}
