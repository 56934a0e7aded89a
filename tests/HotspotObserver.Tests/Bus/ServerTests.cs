using System.Diagnostics;
using System.Security.Cryptography;
using System.Text.Json;
using HotspotObserver.Linux;
using HotspotObserver.Ubuntu;
using Xunit;

namespace HotspotObserver.Tests.Bus;

/// <summary>Tests against the speed-test and update-site stand-ins.</summary>
[Collection("bus")]
public sealed class ServerTests(BusFixture fixture)
{
    /// <summary>
    /// Each read makes a new token that cancels after 30 seconds, so every awaited call gets its
    /// own deadline.
    /// </summary>
    private static CancellationToken Soon => new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token;
    private static readonly Version Installed = typeof(App).Assembly.GetName().Version!;
    private static readonly string Newer = new Version(Installed.Major, Installed.Minor + 1, 0, 0).ToString();

    [Fact]
    public async Task Speedtest_FullDuplex_MeasuresBothDirectionsAgainstConfiguredServer()
    {
        using var http = SpeedtestService.CreateHttpClient();
        var result = await new SpeedtestService(http).RunAsync(SpeedtestMode.FullDuplex, new Progress<SpeedtestProgress>(), Soon);
        // The reported server is the configured variable's value plus a trailing slash, so the
        // fixture's environment has to set that variable.
        Assert.Equal(Environment.GetEnvironmentVariable(SpeedtestService.ServerVariable) + "/", result.Server);
        // All four must be positive, so a run that moved data in only one direction fails.
        Assert.True(result.DownloadedBytes > 0 && result.UploadedBytes > 0 && result.DownloadMbps > 0 && result.UploadMbps > 0);
    }

    [Fact]
    public async Task Speedtest_Stop_EndsTheRunPromptly()
    {
        using var http = SpeedtestService.CreateHttpClient();
        // The run is cancelled after 1 second. The range below leaves up to 3 more seconds for it
        // to unwind.
        using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(1));
        var watch = Stopwatch.StartNew();
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() =>
            new SpeedtestService(http).RunAsync(SpeedtestMode.HalfDuplex, new Progress<SpeedtestProgress>(), stop.Token));
        Assert.InRange(watch.Elapsed, TimeSpan.Zero, TimeSpan.FromSeconds(4));
    }

    /// <summary>Fills the update site's folder with one package; overrides go to its release.json.</summary>
    private byte[] Publish(object? overrides = null)
    {
        // The update folder belongs to the shared fixture, so it is emptied first. No package or
        // release.json from an earlier test or call can stay behind.
        if (Directory.Exists(fixture.UpdateFolder)) Directory.Delete(fixture.UpdateFolder, true);
        // Random content makes the byte-for-byte check of the download meaningful.
        var package = RandomNumberGenerator.GetBytes(300_000);
        // The package goes where the current package format and this machine's architecture place
        // it, so the updater looks for exactly this path.
        var path = fixture.UpdateFolder + LinuxPackageFormat.Current.PackagePath(Newer, LinuxUpdateService.Architecture);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllBytes(path, package);
        // Without overrides, no release.json is written.
        if (overrides is not null) File.WriteAllText(Path.Combine(fixture.UpdateFolder, "release.json"), JsonSerializer.Serialize(overrides));
        return package;
    }

    [Fact]
    public async Task Update_NewerBeta_IsOfferedDownloadedAndReady()
    {
        var package = Publish();
        await using var bus = new SystemBus();
        await using var updates = new LinuxUpdateService(bus, Installed, Path.Combine(fixture.Temp, "ready"));
        // wait: true makes the check return only after the download step, so ReadyPath and Status
        // are final.
        await updates.CheckAsync(Soon, wait: true, userInitiated: true);
        Assert.Equal(Newer, updates.Offer?.Version);
        Assert.Equal(package, File.ReadAllBytes(updates.ReadyPath!));
        Assert.Equal($"Version {Newer} beta is ready. Select Install update.", updates.Status);
    }

    [Fact]
    public async Task Update_WrongChecksumOrStableChannel_IsRefused()
    {
        // 64 hex digits have the form of a SHA-256 digest, so the refusal comes from comparing
        // against the downloaded bytes.
        Publish(new { sha256 = new string('0', 64) });
        var directory = Path.Combine(fixture.Temp, "refused");
        var failures = new List<Exception>();
        await using var bus = new SystemBus();
        await using var updates = new LinuxUpdateService(bus, Installed, directory);
        // A checksum mismatch is reported through Failed, not thrown. The stable-channel case
        // below throws instead.
        updates.Failed += failures.Add;
        await updates.CheckAsync(Soon, wait: true, userInitiated: true);
        Assert.Null(updates.ReadyPath);
        Assert.Equal("The installer checksum does not match the current release.", Assert.Single(failures).Message);
        // The refused download leaves no file in the target folder.
        Assert.Empty(Directory.GetFiles(directory));
        // Publish clears the folder again, so this check sees only the channel override and a
        // valid package.
        Publish(new { channel = "stable" });
        var error = await Assert.ThrowsAsync<InvalidDataException>(() => updates.CheckAsync(Soon, wait: true, userInitiated: true));
        Assert.Equal("The Linux release information is invalid.", error.Message);
    }
}
