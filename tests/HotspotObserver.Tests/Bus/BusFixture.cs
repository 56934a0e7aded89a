using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using HotspotObserver.Linux;
using Tmds.DBus;
using Xunit;

namespace HotspotObserver.Tests.Bus;

[CollectionDefinition("bus")]
public sealed class BusCollection : ICollectionFixture<BusFixture>;

/// <summary>The session stand-in's control object (stubs/session-standins.py).</summary>
[DBusInterface("name.hotspotobserver.StandIn")]
public interface IStandIn : IDBusObject
{
    Task<string[]> ItemsAsync();
    Task<string[]> MenuAsync();
    Task ClickAsync(int item);
    Task<int> ActivateAsync(string shortcut);
}

/// <summary>
/// Per test run: a private system bus with the NetworkManager/BlueZ stand-in fed from a scenario
/// file, a session bus with the tray-watcher and portal stand-ins, and the update and speed-test
/// servers; the process environment points the program at them.
/// </summary>
public sealed class BusFixture : IAsyncLifetime
{
    public static readonly string Root = FindRoot();
    public readonly string Temp = Directory.CreateTempSubdirectory("hotspot-bus-").FullName;
    public string ScenarioFile => Path.Combine(Temp, "scenario.json");
    public string UpdateFolder => Path.Combine(Temp, "updates");
    private readonly List<Process> _processes = [];
    private readonly List<int> _daemons = [];
    private Connection? _session;

    /// <summary>The folder holding HotspotObserver.sln above the test binaries (or, with an outside artifacts path, this source file).</summary>
    private static string FindRoot([CallerFilePath] string source = "")
    {
        foreach (var start in new[] { AppContext.BaseDirectory, source })
            for (var folder = new DirectoryInfo(start); folder is not null; folder = folder.Parent)
                if (File.Exists(Path.Combine(folder.FullName, "HotspotObserver.sln"))) return folder.FullName;
        throw new DirectoryNotFoundException("HotspotObserver.sln not found above " + AppContext.BaseDirectory);
    }

    public async Task InitializeAsync()
    {
        Environment.SetEnvironmentVariable("DBUS_SYSTEM_BUS_ADDRESS", Daemon("system"));
        Environment.SetEnvironmentVariable("DBUS_SESSION_BUS_ADDRESS", Daemon("session"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Temp, "data"));
        Environment.SetEnvironmentVariable("XDG_CURRENT_DESKTOP", null); // the watcher tray, not the Ubuntu helper
        // No background scans: LastScan then moves only on the scans the tests ask for.
        WriteScenario(scenario => scenario["background_scan_seconds"] = 0);
        await StartAsync("radio-standin.py", ScenarioFile);
        await StartAsync("session-standins.py", "serve");
        Directory.CreateDirectory(UpdateFolder);
        Environment.SetEnvironmentVariable("HOTSPOT_OBSERVER_UPDATE_URL", await ServerAsync("update-server.py", UpdateFolder));
        Environment.SetEnvironmentVariable(SpeedtestService.ServerVariable, await ServerAsync("speedtest-server.py"));
    }

    private string Daemon(string name)
    {
        // --fork detaches dbus-daemon, so the started process exits while the daemon lives on; the
        // printed pid is the only handle for killing it later.
        using var daemon = Process.Start(new ProcessStartInfo("dbus-daemon", ["--session", "--fork",
            $"--address=unix:path={Temp}/{name}_bus", "--print-address=1", "--print-pid=1"]) { RedirectStandardOutput = true })!;
        // Both flags print to stdout, address first and pid second, hence lines[0] and lines[1].
        var lines = daemon.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        daemon.WaitForExit();
        _daemons.Add(int.Parse(lines[1]));
        return lines[0];
    }

    private async Task<Process> StartAsync(string script, params string[] args)
    {
        var process = Process.Start(new ProcessStartInfo("/usr/bin/python3", [Path.Combine(Root, "stubs", script), .. args])
            { RedirectStandardOutput = true })!;
        _processes.Add(process);
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(15));
        // Waits for a line containing "ready", or a URL from the HTTP servers. After 15 s the read
        // throws instead of hanging; end of output returns null and reaches the throw.
        while (await process.StandardOutput.ReadLineAsync(timeout.Token) is { } line)
            if (line.Contains("ready") || line.Contains("http://")) return process;
        throw new InvalidOperationException(script + " exited before it was ready.");
    }

    private async Task<string> ServerAsync(string script, params string[] args)
    {
        var portFile = Path.Combine(Temp, script + ".port");
        // Port 0 lets the server take any free port; the port file is read only after StartAsync
        // has seen the readiness line.
        await StartAsync(script, ["--port", "0", "--port-file", portFile, .. args]);
        return "http://127.0.0.1:" + File.ReadAllText(portFile).Trim();
    }

    /// <summary>Writes stubs/scenarios/default.json, changed by edit, as the radio stand-in's scenario.</summary>
    public void WriteScenario(Action<JsonObject>? edit = null)
    {
        // Every call starts from default.json, so edits from earlier calls do not accumulate.
        var scenario = JsonNode.Parse(File.ReadAllText(Path.Combine(Root, "stubs", "scenarios", "default.json")))!.AsObject();
        edit?.Invoke(scenario);
        File.WriteAllText(ScenarioFile + ".tmp", scenario.ToJsonString());
        File.Move(ScenarioFile + ".tmp", ScenarioFile, true);
    }

    /// <summary>A scenario (default when no edit) with every Wi-Fi adapter disconnected.</summary>
    public async Task ResetRadioAsync(Action<JsonObject>? edit = null)
    {
        WriteScenario(edit);
        await using var bus = new SystemBus();
        var manager = (await bus.GetAsync(default)).CreateProxy<INetworkManager>("org.freedesktop.NetworkManager", "/org/freedesktop/NetworkManager");
        foreach (var adapter in await new NetworkManagerConnections(bus).AdaptersAsync(default))
            if (adapter.ActiveConnection != "/") await manager.DeactivateConnectionAsync(new ObjectPath(adapter.ActiveConnection));
    }

    public async Task<IStandIn> StandInAsync()
    {
        // One session connection is opened on first use and shared by all proxies; DisposeAsync
        // closes it.
        if (_session is null)
        {
            _session = new Connection(Address.Session);
            await _session.ConnectAsync();
        }
        return _session.CreateProxy<IStandIn>("name.hotspotobserver.StandIn", "/StandIn");
    }

    public Task DisposeAsync()
    {
        _session?.Dispose();
        foreach (var process in _processes) { process.Kill(); process.Dispose(); }
        foreach (var pid in _daemons)
            try { using var daemon = Process.GetProcessById(pid); daemon.Kill(); } catch (ArgumentException) { }
        // Deleted last, after every process using sockets in the folder has been killed.
        Directory.Delete(Temp, true);
        return Task.CompletedTask;
    }
}
