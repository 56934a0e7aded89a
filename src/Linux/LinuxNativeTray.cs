/*
 * Runs a Python tray helper as a child process and talks to it over redirected pipes. Labels and
 * settings go to its stdin one line at a time. Its stdout lines report readiness, unavailability
 * or a chosen menu action. TryStartAsync starts the helper and waits for a first "ready" line, and
 * only then does StartMonitoring begin the background read loop. Disposal sends "quit", waits for
 * the process to exit and then waits for the read loop to end.
 */
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace HotspotObserver.Linux;

internal sealed class LinuxNativeTray(
    Process process,
    Action<int, string?> action,
    string reselectHotkey,
    Action<bool>? availabilityChanged = null) : IAsyncDisposable
{
    private Task _events = Task.CompletedTask;
    /// <summary>
    /// Kept as an int so Interlocked.Exchange can swap it and return the previous value in one
    /// step.
    /// </summary>
    private int _available;
    private volatile bool _disposed;

    /// <summary>
    /// True only while the helper has last reported ready and the process is still running.
    /// </summary>
    internal bool Available => Volatile.Read(ref _available) != 0 && !process.HasExited;

    internal Task Completion => _events;

    internal void StartMonitoring()
    {
        SetAvailable(true);
        _events = ReadEventsAsync();
        Localization.Changed += RefreshLanguage;
    }

    internal static async Task<LinuxNativeTray?> TryStartAsync(
        Action<int, string?> action,
        bool keepConnected,
        CancellationToken token,
        string reselectHotkey = "Ctrl+Alt+W",
        Action<bool>? availabilityChanged = null)
    {
        var desktop = Environment.GetEnvironmentVariable("XDG_CURRENT_DESKTOP") ?? "";
        var script = Path.Combine(AppContext.BaseDirectory, "ubuntu-tray.py");
        // Returns null instead of a tray unless the desktop name contains "ubuntu" and both the
        // script and the interpreter exist.
        if (!desktop.Contains("ubuntu", StringComparison.OrdinalIgnoreCase) ||
            !File.Exists(script) || !File.Exists("/usr/bin/python3"))
            return null;
        var psi = new ProcessStartInfo("/usr/bin/python3")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        foreach (var value in new[] { "-W", "ignore::DeprecationWarning", script, Labels(reselectHotkey), keepConnected ? "true" : "false" })
            psi.ArgumentList.Add(value);
        var process = Process.Start(psi);
        if (process is null) return null;
        var tray = new LinuxNativeTray(process, action, reselectHotkey, availabilityChanged);
        // Drains stderr in the background so a full pipe can't stall the helper.
        _ = process.StandardError.ReadToEndAsync();
        try
        {
            var first = await process.StandardOutput.ReadLineAsync(token);
            // Any other first line, including null when the helper closes stdout, disposes the
            // tray and returns null. A cancelled or failed read disposes it and rethrows.
            if (first == "ready")
            {
                tray.StartMonitoring();
                return tray;
            }
        }
        catch
        {
            await tray.DisposeAsync();
            throw;
        }

        await tray.DisposeAsync();
        return null;
    }

    private async Task ReadEventsAsync()
    {
        try
        {
            // Ends when stdout reaches end of stream, and the finally block then clears
            // availability.
            while (await process.StandardOutput.ReadLineAsync() is { } line)
            {
                if (line == "ready")
                    SetAvailable(true);
                else if (line == "unavailable")
                    SetAvailable(false);
                else if (int.TryParse(line, out var _action) && _action is >= 1 and <= 4)
                    action(_action, null);
            }
        }
        finally { SetAvailable(false); }
    }

    private void SetAvailable(bool value)
    {
        var old = Interlocked.Exchange(ref _available, value ? 1 : 0);
        // Fires only on a real change: going from 0 to 1 reports true, but a second true reports
        // nothing. After disposal nothing is reported.
        if (old != (value ? 1 : 0) && !_disposed) availabilityChanged?.Invoke(value);
    }

    internal void SetKeepConnected(bool value) => WriteCommand(value ? "true" : "false");

    /// <summary>
    /// Sends a JSON array of four localized labels. The second label gets a tab and the shortcut
    /// appended, so "Ctrl+Alt+W" adds "\tCtrl+Alt+W". A blank shortcut or "None" adds nothing.
    /// </summary>
    private static string Labels(string shortcut) => JsonSerializer.Serialize(
        new[]
        {
            Localization.Text("Try to keep Wi-Fi always connected"),
            Localization.Text("Re-choose Wi-Fi intelligently") + (string.IsNullOrWhiteSpace(shortcut) || shortcut == "None" ? "" : "\t" + shortcut),
            Localization.Text("Open"), Localization.Text("Quit")
        });

    internal void SetReselectWiFiHotkey(string shortcut)
    {
        if (reselectHotkey == shortcut) return;
        reselectHotkey = shortcut;
        RefreshLanguage();
    }

    private void RefreshLanguage() => WriteCommand(Labels(reselectHotkey));

    private void WriteCommand(string command)
    {
        // Commands are dropped once the tray is disposed or the helper has exited, and a broken
        // pipe is ignored.
        if (_disposed || process.HasExited) return;
        try
        {
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
        }
        catch (IOException) { }
    }

    public async ValueTask DisposeAsync()
    {
        // Set before SetAvailable so that disposal itself doesn't raise availabilityChanged.
        _disposed = true;
        SetAvailable(false);
        Localization.Changed -= RefreshLanguage;
        if (!process.HasExited)
        {
            try
            {
                await process.StandardInput.WriteLineAsync("quit");
                await process.StandardInput.FlushAsync();
            }
            catch (IOException) { }
            try { process.StandardInput.Close(); } catch (IOException) { }
            await process.WaitForExitAsync();
        }
        // The read loop ends once the exited helper's stdout closes. If monitoring never started,
        // this task is already complete.
        await _events;
        process.Dispose();
    }
}
