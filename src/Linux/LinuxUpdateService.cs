/*
 * Keeps a Linux beta package of the application current. A periodic monitor reads a JSON release
 * feed and validates it. When the feed names a newer release, that release becomes the Offer, and
 * a background transfer downloads it into the updates directory, subject to NetworkManager's
 * metered state. The transfer then checks the file's size and SHA-256 before publishing ReadyPath.
 * Status, Glyph and ProgressText always change together through SetStatus, which raises Changed,
 * and background failures are reported through Failed. Installation spans two processes:
 * LaunchInstallerAsync restarts this executable with --install-update, and RunInstallerAsync in
 * that helper re-verifies the release, signals readiness with a marker file, waits for the parent
 * to exit, installs through pkexec and relaunches the application.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using Tmds.DBus;

namespace HotspotObserver.Linux;

/// <summary>
/// installed is the running version that every fetched release is compared against; directory
/// receives downloaded packages; handler, when given, replaces the default HTTP handler.
/// </summary>
sealed class LinuxUpdateService(SystemBus bus, Version installed, string directory, HttpMessageHandler? handler = null) : IAsyncDisposable
{
    /// <summary>The update site; HOTSPOT_OBSERVER_UPDATE_URL replaces the product site (e.g. with a local stand-in).</summary>
    internal static readonly string Site = Environment.GetEnvironmentVariable("HOTSPOT_OBSERVER_UPDATE_URL") is { Length: > 0 } site ? site.TrimEnd('/') : "https://hotspot-observer.example";
    /// <summary>
    /// No client-wide timeout: ReadCurrentReleaseAsync applies its own 30-second limit through a
    /// linked token, and package downloads are bounded only by cancellation.
    /// </summary>
    readonly HttpClient _http =
        handler is not null
            ? new(handler) { Timeout = Timeout.InfiniteTimeSpan }
            : new() { Timeout = Timeout.InfiniteTimeSpan };
    /// <summary>
    /// Cancelled once in DisposeAsync; it stops the monitor loop and is the parent of every
    /// transfer cancellation source.
    /// </summary>
    readonly CancellationTokenSource _lifetime = new();
    /// <summary>
    /// Admits one check at a time; background checks skip when it is taken, while waited checks
    /// queue behind it.
    /// </summary>
    readonly SemaphoreSlim _check = new(1);
    /// <summary>
    /// Linked to _lifetime; cancelled when a newer offer replaces the current one, when a
    /// background download sees the connection turn metered, or on disposal.
    /// </summary>
    CancellationTokenSource? _transferCancellation;
    /// <summary>
    /// Both start completed so the first check can start a transfer and DisposeAsync can await them
    /// even if Start was never called.
    /// </summary>
    Task _transfer = Task.CompletedTask, _monitor = Task.CompletedTask;
    /// <summary>
    /// Starts at its default minimum value, so the first monitor tick checks immediately.
    /// </summary>
    DateTimeOffset _nextIdleCheck;
    /// <summary>
    /// Highest release version adopted as an offer; later feed results below it are refused.
    /// </summary>
    Version? _latest;

    internal LinuxRelease? Offer { get; private set; }
    internal string? ReadyPath { get; private set; }
    internal string Status { get; private set; } = "Press F5 in this tab to check for updates.";
    internal string Glyph { get; private set; } = "\uE895";
    internal string ProgressText { get; private set; } = "";
    internal DateTimeOffset? LastChecked { get; private set; }
    /// <summary>
    /// Callers that omit progress clear any earlier download progress text, and the default glyph
    /// is used for idle and ready states.
    /// </summary>
    void SetStatus(string status, string glyph = "\uE73E", string progress = "")
    {
        Status = status;
        Glyph = glyph;
        ProgressText = progress;
        Changed?.Invoke(status);
    }
    internal event Action<string>? Changed;
    internal event Action<Exception>? Failed;

    /// <summary>
    /// Every process architecture other than Arm64 maps to amd64.
    /// </summary>
    internal static string Architecture =>
        System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture == System.Runtime.InteropServices.Architecture.Arm64
            ? "arm64"
            : "amd64";

    internal static bool Valid(LinuxRelease release) => Valid(release, LinuxPackageFormat.Current);

    internal static bool Valid(LinuxRelease release, LinuxPackageFormat format) =>
        Version.TryParse(release.Version, out var parsed) &&
        parsed.Major == 5 &&
        parsed.Revision >= 0 &&
        release.Channel == "beta" &&
        release.Architecture == Architecture &&
        release.Size > 0 &&
        UpdatePackageIntegrity.IsSha256(release.Sha256) &&
        release.Package == format.PackagePath(release.Version, Architecture);

    /// <summary>
    /// The stored task is awaited by DisposeAsync.
    /// </summary>
    internal void Start() => _monitor = MonitorAsync();

    async Task MonitorAsync()
    {
        using PeriodicTimer timer = new(TimeSpan.FromSeconds(15));
        try
        {
            // Check immediately, then every fifteen seconds.
            while (true)
            {
                try
                {
                    // While an offer exists, every 15-second tick checks so feed changes and
                    // stalled transfers are picked up. Otherwise a check runs only once
                    // _nextIdleCheck passes, which is one hour after a successful read. A failed
                    // read does not advance it, so the next tick retries.
                    if (Offer is not null || DateTimeOffset.UtcNow >= _nextIdleCheck)
                        await CheckAsync(_lifetime.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (_lifetime.IsCancellationRequested)
                {
                    // Cancellation caused by disposal ends the loop quietly; any other failure is
                    // reported and the loop keeps running.
                    return;
                }
                catch (Exception exception)
                {
                    Failed?.Invoke(exception);
                }
                // Throws OperationCanceledException when _lifetime is cancelled; the outer catch
                // ends the loop.
                if (!await timer.WaitForNextTickAsync(_lifetime.Token).ConfigureAwait(false)) return;
            }
        }
        catch (OperationCanceledException) when (_lifetime.IsCancellationRequested)
        {
        }
    }

    internal async Task CheckAsync(CancellationToken token, bool wait = false, bool userInitiated = false)
    {
        // A user-initiated check always waits for the semaphore, so an F5 press queues behind a
        // running check instead of being dropped.
        await CheckCoreAsync(token, wait || userInitiated, userInitiated).ConfigureAwait(false);
        if (!userInitiated)
            return;

        // A force-check must not report "ready" for the previous transfer
        // while its successor is still downloading/verifying. Wait for the
        // transfer actually in flight and re-check if that transfer gave up,
        // so the second check starts a fresh one for the new release.
        while (Offer is not null && ReadyPath is null && !_transfer.IsCompleted)
        {
            string preparingVersion = Offer.Version;
            await _transfer.WaitAsync(token).ConfigureAwait(false);
            // An unchanged version means the awaited transfer's own result (ready or failed)
            // stands. A changed version means a newer offer replaced it, so another check ensures
            // its transfer is running, and the loop waits for that one.
            if (Offer?.Version == preparingVersion) break;
            if (Offer is not null && ReadyPath is null)
                await CheckCoreAsync(token, wait: true, userInitiated: true).ConfigureAwait(false);
        }
    }

    async Task CheckCoreAsync(CancellationToken token, bool wait, bool userInitiated)
    {
        // A zero timeout makes background checks return at once when another check holds the
        // semaphore.
        if (wait) { await _check.WaitAsync(token).ConfigureAwait(false); }
        else if (!await _check.WaitAsync(0, token).ConfigureAwait(false)) return;
        try
        {
            if (userInitiated) SetStatus("Checking for updates…", "\uE895");
            LinuxRelease release = await ReadCurrentReleaseAsync(token).ConfigureAwait(false);
            // Set only after a successful read, so failures leave the idle schedule untouched.
            _nextIdleCheck = DateTimeOffset.UtcNow.AddHours(1);
            LastChecked = DateTimeOffset.Now;
            // Cannot fail here because Valid already parsed this string.
            Version version = Version.Parse(release.Version);
            if (version <= installed)
            {
                SetStatus("You’re up to date. Press F5 to check again.");
                return;
            }
            if (_latest is not null && version < _latest)
            {
                // Never downgrade below a release that has already been seen.
                SetStatus("The site is reporting an older release. Waiting for the latest known update; press F5 to retry.");
                return;
            }
            // The catch below sets the error status and rethrows this.
            if (Offer?.Version == release.Version && Offer.Sha256 != release.Sha256)
                throw new InvalidDataException("A published Linux version cannot change its installer checksum.");
            // A new version cancels the old transfer. That task may still be finishing, so the
            // next block may not start a replacement yet; the monitor, which checks every tick
            // while an offer exists, starts it later.
            if (Offer?.Version != release.Version)
            {
                _latest = version;
                Offer = release;
                ReadyPath = null;
                _transferCancellation?.Cancel();
                SetStatus($"Preparing version {release.Version} beta.", "\uE895");
            }
            // A transfer starts only when none is running and no verified file exists. The
            // previous source is disposed here because its transfer has completed.
            if (ReadyPath is null && _transfer.IsCompleted)
            {
                _transferCancellation?.Dispose();
                _transferCancellation = CancellationTokenSource.CreateLinkedTokenSource(_lifetime.Token);
                // PrepareAsync compares its offer with Offer by reference to tell whether it has
                // been superseded.
                _transfer = PrepareAsync(Offer, _transferCancellation.Token, userInitiated);
            }
            else if (ReadyPath is not null)
                SetStatus($"Version {release.Version} beta is ready. Select Install update.");
        }
        catch (Exception exception) when (exception is not OperationCanceledException)
        {
            // Cancellation is excluded from the catch so that a cancelled check never shows this
            // error text.
            SetStatus("Couldn’t check for updates. Press F5 to retry; see the activity log for details.", "\uE7BA");
            throw;
        }
        finally { _check.Release(); }
    }

    async Task PrepareAsync(LinuxRelease offer, CancellationToken token, bool userInitiated)
    {
        LinuxPackageFormat format = LinuxPackageFormat.Current;
        string path = Path.Combine(directory, $"{offer.Version}-{Architecture}{format.Extension}");
        string temporary = path + ".partial";
        try
        {
            Directory.CreateDirectory(directory);
            // A previously downloaded file is reused if its size and checksum still match, which
            // skips the network entirely.
            if (File.Exists(path) && await VerifiedAsync(path, offer, token).ConfigureAwait(false))
            {
                if (Offer == offer)
                {
                    ReadyPath = path;
                    SetStatus($"Version {offer.Version} beta is ready. Select Install update.");
                }
                return;
            }

            Connection connection = await bus.GetAsync(token).ConfigureAwait(false);
            IBusProperties networkManager = connection.CreateProxy<IBusProperties>(
                "org.freedesktop.NetworkManager", "/org/freedesktop/NetworkManager");
            // Read once before downloading; the WaitAsync lets the token abandon a slow D-Bus
            // reply.
            uint meteredProperty = await networkManager.GetAsync<uint>("org.freedesktop.NetworkManager", "Metered").WaitAsync(token).ConfigureAwait(false);
            bool metered = meteredProperty is 1 or 3; // YES or GUESS_YES
            // Only metered and userInitiated vary here; the other conditions are passed as false.
            if (!UpdateConnectionPolicy.CanDownload(metered, isIdle: false, isScreenLocked: false, isPowerSaving: false, isBatteryPowered: false, userInitiated))
            {
                SetStatus("Waiting for an unmetered connection.", "\uE701");
                // Returns without an error, leaving ReadyPath null and the transfer completed, so
                // the monitor's next tick retries.
                return;
            }

            // While a background download runs, a switch to a metered connection cancels the
            // current transfer source; user-initiated downloads continue. The subscription ends
            // when the method exits.
            using var meteredWatch = await networkManager.WatchPropertiesChangedAsync(change =>
            {
                if (!userInitiated && change.interface_ == "org.freedesktop.NetworkManager" &&
                    change.changed.TryGetValue("Metered", out object? value) &&
                    value is uint m && m is 1 or 3) _transferCancellation?.Cancel();
            }).ConfigureAwait(false);
            using HttpResponseMessage response = await _http.GetAsync(Site + offer.Package,
                HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            // The size is compared only when the server sends Content-Length; the checksum check
            // below still covers the contents.
            if (response.Content.Headers.ContentLength is { } possibleLength && possibleLength != offer.Size)
                throw new InvalidDataException("The installer size differs from the release information.");
            await using Stream input = await response.Content.ReadAsStreamAsync(token).ConfigureAwait(false);
            // The stream is closed before verification, so the hash reads the fully flushed file.
            await using (FileStream output = new(temporary, FileMode.Create, FileAccess.Write, FileShare.None, 65536, true))
            {
                int lastPercent = -1;
                await UpdateByteTransfer.CopyAsync(input, output, offer.Size, new TransferProgress(progress =>
                {
                    long received = progress.BytesReceived;
                    // For example, 52,428,800 of 104,857,600 bytes gives 50%. Status changes only
                    // when the whole percent changes, and 1048576 converts bytes to MB.
                    int percent = (int)Math.Clamp(100.0 * received / offer.Size, 0, 100);
                    if (percent == lastPercent || Offer != offer) return;
                    lastPercent = percent;
                    SetStatus($"Downloading version {offer.Version} beta: {percent}% ({received / 1048576.0:F1} of {offer.Size / 1048576.0:F1} MB)",
                        "\uE896", $"{offer.Version} beta · {percent}%");
                }), token).ConfigureAwait(false);
            }
            if (Offer == offer) SetStatus($"Verifying version {offer.Version} beta…", "\uE895");
            // Verification runs on the temporary file, so a bad download never occupies the final
            // name.
            if (!await VerifiedAsync(temporary, offer, token).ConfigureAwait(false))
                throw new InvalidDataException("The installer checksum does not match the current release.");
            // A superseded offer's file is discarded; the finally block deletes the partial file.
            if (Offer != offer) return;
            File.Move(temporary, path, true);
            // Restricts the saved installer to owner read and write.
            if (OperatingSystem.IsLinux()) File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite);
            // Confirms the feed still advertises this release before marking it ready. This does
            // not start a second transfer, because _transfer is this still-running task; if a
            // newer release appeared, Offer changes and the next line drops out.
            await CheckAsync(token, wait: true).ConfigureAwait(false);
            if (Offer != offer) return;
            ReadyPath = path;
            SetStatus($"Version {offer.Version} beta is ready. Select Install update.");
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested)
        {
            // Shutdown cleanup may have cancelled this token; never surface that
            // internal cancellation as a user check/install failure.
            if (!_lifetime.IsCancellationRequested && Offer == offer)
                SetStatus("Waiting for an unmetered connection.", "\uE701");
        }
        catch (Exception exception)
        {
            // An abandoned attempt of a version that has since been superseded must
            // not mark the current offer failed or show unrelated error status text.
            if (Offer == offer)
                SetStatus("Couldn’t prepare the update. Press F5 to retry; see the activity log for details.", "\uE7BA");
            // Raised even for superseded attempts, so the failure still reaches the activity log.
            Failed?.Invoke(exception);
        }
        finally
        {
            // Runs on every outcome; after a successful move the temporary file no longer exists.
            if (File.Exists(temporary)) File.Delete(temporary);
        }
    }

    internal async Task<bool> LaunchInstallerAsync(CancellationToken token)
    {
        (LinuxRelease release, string path)? verified = await ReadyInstallerAsync(token).ConfigureAwait(false);
        // False means no offer is ready or the ready file no longer matches the feed.
        if (verified is null) return false;
        // RunInstallerAsync requires the marker to sit in the updates directory with a ".ready"
        // extension; a random name avoids reusing an old marker.
        string ready = Path.Combine(directory, Guid.NewGuid().ToString("N") + ".ready");

        ProcessStartInfo startup = new(Environment.ProcessPath ?? throw new InvalidOperationException("The application executable is unavailable."))
        {
            UseShellExecute = false };
        // The order matches the helper's indices: 1 path, 2 version, 3 checksum, 4 parent process
        // id, 5 marker path.
        foreach (string argument in new[] { "--install-update", verified.Value.path, verified.Value.release.Version, verified.Value.release.Sha256,
            Environment.ProcessId.ToString(), ready })
                startup.ArgumentList.Add(argument);
        using Process helper = Process.Start(startup) ?? throw new InvalidOperationException("The installer helper did not start.");
        try
        {
            // Polls every 100 ms until the helper writes the marker. The helper then waits for
            // this process to exit before installing. If the helper exits first, that is treated
            // as a failure.
            while (!File.Exists(ready))
            {
                if (helper.HasExited) throw new InvalidOperationException("The installer helper could not prepare the update.");
                await Task.Delay(100, token).ConfigureAwait(false);
            }
            return true;
        }
        finally { if (File.Exists(ready)) File.Delete(ready); }
    }

    async Task<LinuxRelease> ReadCurrentReleaseAsync(CancellationToken token)
    {
        using CancellationTokenSource timeout = CancellationTokenSource.CreateLinkedTokenSource(token, _lifetime.Token);
        // The 30-second cap applies on top of both the caller's token and disposal. The
        // millisecond refresh parameter makes every URL distinct, so caches cannot serve an old
        // feed.
        timeout.CancelAfter(TimeSpan.FromSeconds(30));
        using HttpResponseMessage response = await _http.GetAsync(Site + LinuxPackageFormat.Current.Feed(Architecture) +
            $"?refresh={DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}", timeout.Token).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        byte[] data = await response.Content.ReadAsByteArrayAsync(timeout.Token).ConfigureAwait(false);
        // A JSON null body and a release that fails Valid produce the same error.
        LinuxRelease release = JsonSerializer.Deserialize<LinuxRelease>(data, LinuxReleaseJson.Default.LinuxRelease)
            ?? throw new InvalidDataException("The Linux release information is invalid.");
        if (!Valid(release)) throw new InvalidDataException("The Linux release information is invalid.");
        return release;
    }

    internal async Task<(LinuxRelease release, string path)?> ReadyInstallerAsync(CancellationToken token)
    {
        // Both properties are read once because the awaits below may let a check replace them.
        LinuxRelease? offer = Offer;
        string? path = ReadyPath;
        if (offer is null || path is null) return null;
        LinuxRelease current = await ReadCurrentReleaseAsync(token).ConfigureAwait(false);
        // Any difference in version, checksum or size triggers a waited check so the offer can be
        // updated, and nothing is returned for installation.
        if (current.Version != offer.Version || current.Sha256 != offer.Sha256 || current.Size != offer.Size)
        {
            await CheckAsync(token, wait: true).ConfigureAwait(false);
            return null;
        }
        // The fields are re-read after the network call, and the file is hashed again right before
        // launch.
        if (Offer != offer || ReadyPath != path || !await VerifiedAsync(path, offer, token).ConfigureAwait(false)) return null;
        return (offer, path);
    }

    internal static async Task<bool> VerifiedAsync(string path, LinuxRelease release, CancellationToken token)
    {
        // A length mismatch is rejected without reading the file.
        if (!File.Exists(path) || new FileInfo(path).Length != release.Size) return false;
        await using FileStream stream = File.OpenRead(path);
        return await UpdatePackageIntegrity.VerifySha256Async(stream, release.Sha256, token).ConfigureAwait(false);
    }

    /// <summary>
    /// Runs in the helper process started by LaunchInstallerAsync; it has no UI, so failures after
    /// the readiness handshake go to last-install-error.txt.
    /// </summary>
    internal static async Task RunInstallerAsync(string[] args)
    {
        if (!OperatingSystem.IsLinux() || args.Length != 6 || !Version.TryParse(args[2], out _) ||
            !int.TryParse(args[4], out int parent)) throw new ArgumentException("Invalid update helper arguments.");
        string updates = Path.GetFullPath(AppDataPaths.ForFile("Updates"));
        LinuxPackageFormat format = LinuxPackageFormat.Current;
        string path = Path.GetFullPath(args[1]), ready = Path.GetFullPath(args[5]);
        // The package must sit in the application's Updates directory under exactly the name
        // PrepareAsync gives it, and the marker must sit beside it with a ".ready" extension.
        if (Path.GetDirectoryName(path) != updates || Path.GetDirectoryName(ready) != updates ||
            Path.GetFileName(path) != $"{args[2]}-{Architecture}{format.Extension}" || Path.GetExtension(ready) != ".ready")
            throw new ArgumentException("The update helper requires the application's saved installer.");
        string pkexec = "/usr/bin/pkexec";
        // Both pkexec and the format's package manager must exist before any marker is written.
        if (!File.Exists(pkexec) || !File.Exists(format.Manager)) throw new FileNotFoundException("The Linux package installation service is unavailable.");
        using HttpClient http = new() { Timeout = TimeSpan.FromSeconds(30) };

        // Uses the 30-second client; the checksum comparison ignores case, and the saved file is
        // hashed against the freshly fetched release.
        async Task VerifyRemoteReleaseAsync()
        {
            LinuxRelease? current = JsonSerializer.Deserialize<LinuxRelease>(
                await http.GetByteArrayAsync(Site + format.Feed(LinuxUpdateService.Architecture) +
                    $"?refresh={DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}").ConfigureAwait(false), LinuxReleaseJson.Default.LinuxRelease);
            if (current is null || !Valid(current) || current.Version != args[2] ||
                !current.Sha256.Equals(args[3], StringComparison.OrdinalIgnoreCase) ||
                !await VerifiedAsync(path, current, CancellationToken.None).ConfigureAwait(false))
                throw new InvalidDataException("The saved installer is no longer the current verified Linux release.");
        }

        // A failure here propagates before the marker exists, so the parent sees the helper exit
        // and reports that it could not prepare.
        await VerifyRemoteReleaseAsync().ConfigureAwait(false);
        using Process process = Process.GetProcessById(parent);
        // Creating this marker is the helper's readiness handshake. It
        // lets the user confirm installation only after the release, checksum,
        // parent process, and package-manager path have all been verified.
        await using (FileStream marker = new(ready, FileMode.CreateNew, FileAccess.Write, FileShare.Read))
        {
            // Written with CreateNew, so an already existing marker path makes the helper fail
            // instead of signalling readiness.
            await marker.WriteAsync("ready"u8.ToArray()).ConfigureAwait(false);
        }
        // Installation waits until the application has exited.
        await process.WaitForExitAsync().ConfigureAwait(false);
        try
        {
            // Verified again because the feed or the file may have changed while the parent was
            // closing.
            await VerifyRemoteReleaseAsync().ConfigureAwait(false);
            ProcessStartInfo elevation = new(pkexec) { UseShellExecute = false };
            elevation.ArgumentList.Add(format.Manager);
            foreach (string argument in format.InstallArguments(path)) elevation.ArgumentList.Add(argument);
            using Process installer = Process.Start(elevation) ?? throw new InvalidOperationException("The Linux installer did not start.");
            await installer.WaitForExitAsync().ConfigureAwait(false);
            // A non-zero exit from pkexec or the package manager, including a cancelled
            // authorization prompt, is recorded as a failure.
            if (installer.ExitCode is not 0)
                throw new InvalidOperationException($"Linux package installation failed with exit code {installer.ExitCode}.");
            ProcessStartInfo query = new(format.Query) { UseShellExecute = false, RedirectStandardOutput = true };
            foreach (string argument in format.QueryArguments) query.ArgumentList.Add(argument);
            using Process checker = Process.Start(query) ?? throw new InvalidOperationException("The installed package version could not be checked.");
            string installedVersion = await checker.StandardOutput.ReadToEndAsync().ConfigureAwait(false);
            await checker.WaitForExitAsync().ConfigureAwait(false);
            // The package database must report the expected version; a zero exit alone is not
            // enough.
            if (checker.ExitCode is not 0 || !format.MatchesInstalled(installedVersion, args[2]))
                throw new InvalidDataException("Linux did not install the expected application version.");
        }
        catch (Exception exception)
        {
            // Errors are recorded in the updates directory instead of being rethrown.
            await File.WriteAllTextAsync(Path.Combine(updates, "last-install-error.txt"), exception.ToString()).ConfigureAwait(false);
        }
        finally
        {
            // Whatever the outcome, the marker is removed and the application is started again.
            if (File.Exists(ready)) File.Delete(ready);
            Process.Start(new ProcessStartInfo("/usr/bin/hotspot-observer") { UseShellExecute = false });
        }
    }

    public async ValueTask DisposeAsync()
    {
        // Cancelling _lifetime also cancels the linked transfer token; the explicit cancel covers
        // the current source directly.
        _lifetime.Cancel();
        _transferCancellation?.Cancel();
        // Resources are disposed only after both tasks finish, so neither touches a disposed
        // client, source or semaphore.
        try { await Task.WhenAll(_transfer, _monitor); } catch (OperationCanceledException) { }
        _http.Dispose();
        _transferCancellation?.Dispose();
        _lifetime.Dispose();
        _check.Dispose();
    }

    /// <summary>
    /// Invokes the callback synchronously on the thread that reports progress, unlike
    /// Progress&lt;T&gt;, which posts to a captured context.
    /// </summary>
    sealed class TransferProgress(Action<UpdateDownloadProgress> report) : IProgress<UpdateDownloadProgress>
    {
        public void Report(UpdateDownloadProgress value) => report(value);
    }
}
