using System.Diagnostics;
using System.Globalization;
using System.Net;

namespace HotspotObserver;

public enum SpeedtestMode
{
    /// <summary>Download, then upload.</summary>
    HalfDuplex,
    /// <summary>Download and upload at the same time.</summary>
    FullDuplex
}

/// <summary>
/// A progress report: Phase names the step, Fraction is 0–1 over the whole test, and the rates are
/// the current Mbit/s of each direction (null before that direction starts).
/// </summary>
public sealed record SpeedtestProgress(string Phase, double Fraction, double? DownloadMbps, double? UploadMbps, double? PingMs, double? JitterMs);

public sealed record SpeedtestResult(
    SpeedtestMode Mode, string Server, double DownloadMbps, double UploadMbps, double PingMs, double JitterMs,
    long DownloadedBytes, long UploadedBytes, DateTimeOffset CompletedAt);

/// <summary>
/// An HTTP speed test against the server in HOTSPOT_OBSERVER_SPEEDTEST_URL: GET {url}/ping for
/// latency and jitter, GET {url}/download?bytes=N streamed, POST {url}/upload. Each direction runs
/// for a fixed time over parallel streams; cancelling the token stops the test.
/// </summary>
public sealed class SpeedtestService(HttpClient http)
{
    public const string ServerVariable = "HOTSPOT_OBSERVER_SPEEDTEST_URL";
    private const int PingSamples = 10;
    private const int Streams = 4;
    /// <summary>
    /// 8 &lt;&lt; 20 = 8,388,608 bytes requested or sent per HTTP request.
    /// </summary>
    private const int ChunkBytes = 8 << 20;
    private static readonly TimeSpan DirectionTime = TimeSpan.FromSeconds(8);

    /// <summary>A client for the configured server; BaseAddress stays null when no server is set.</summary>
    public static HttpClient CreateHttpClient()
    {
        var url = Environment.GetEnvironmentVariable(ServerVariable);
        return new HttpClient
        {
            BaseAddress = string.IsNullOrWhiteSpace(url) ? null : new Uri(url.TrimEnd('/') + "/"),
            Timeout = Timeout.InfiniteTimeSpan
        };
    }

    public async Task<SpeedtestResult> RunAsync(SpeedtestMode mode, IProgress<SpeedtestProgress> progress, CancellationToken token)
    {
        var server = http.BaseAddress ?? throw new InvalidOperationException($"No speed-test server is set; set {ServerVariable} to its address.");
        var times = new List<double>();
        // Request 0 opens the connection and is not counted.
        for (var index = -1; index < PingSamples; index++)
        {
            var watch = Stopwatch.StartNew();
            using (var response = await http.GetAsync("ping", HttpCompletionOption.ResponseHeadersRead, token))
                response.EnsureSuccessStatusCode();
            if (index < 0) continue;
            times.Add(watch.Elapsed.TotalMilliseconds);
            // Ping fills 0–0.1 of the progress: after sample 5 the fraction is 0.05.
            progress.Report(new("Ping", 0.1 * (index + 1) / PingSamples, null, null, times.Min(), Jitter(times)));
        }
        // Ping is the fastest sample, not the mean.
        var ping = times.Min();
        var jitter = Jitter(times);
        var download = new Counter();
        var upload = new Counter();
        async Task MeasureAsync(string phase, double start, double share, bool down, bool up)
        {
            using var stop = CancellationTokenSource.CreateLinkedTokenSource(token);
            var watch = Stopwatch.StartNew();
            // Four streams per active direction, so full duplex runs 4 downloads and 4 uploads at
            // once. An inactive direction gets completed tasks.
            var workers = Enumerable.Range(0, Streams).SelectMany(_ => new[]
            {
                down ? DownloadAsync(download, stop.Token) : Task.CompletedTask,
                up ? UploadAsync(upload, stop.Token) : Task.CompletedTask
            }).ToList();
            // Ends at DirectionTime, or earlier if every worker has finished, for example after
            // all of them failed.
            while (watch.Elapsed < DirectionTime && workers.Any(worker => !worker.IsCompleted))
            {
                // Waits on the outer token, so cancelling the test stops the loop at once.
                await Task.Delay(250, token);
                if (down) download.Mark(watch.Elapsed);
                if (up) upload.Mark(watch.Elapsed);
                // Half duplex maps download to 0.1–0.55 and upload to 0.55–1.0. Four seconds into
                // download gives 0.1 + 0.45 × 0.5 = 0.325.
                progress.Report(new(phase, start + share * Math.Min(1, watch.Elapsed / DirectionTime),
                    download.Mbps, upload.Mbps, ping, jitter));
            }
            stop.Cancel();
            try { await Task.WhenAll(workers); }
            catch (OperationCanceledException) when (!token.IsCancellationRequested) { }
            token.ThrowIfCancellationRequested();
        }
        if (mode == SpeedtestMode.HalfDuplex)
        {
            await MeasureAsync("Download", 0.1, 0.45, true, false);
            await MeasureAsync("Upload", 0.55, 0.45, false, true);
        }
        else
        {
            await MeasureAsync("Download and upload", 0.1, 0.9, true, true);
        }
        progress.Report(new("Complete", 1, download.Mbps, upload.Mbps, ping, jitter));
        // A rate that was never marked stays null and is reported as 0.
        return new(mode, server.ToString(), download.Mbps ?? 0, upload.Mbps ?? 0, ping, jitter, download.Bytes, upload.Bytes, DateTimeOffset.Now);
    }

    /// <summary>
    /// Mean absolute difference of consecutive samples: 20, 24, 21 ms gives (4 + 3) / 2 = 3.5 ms.
    /// </summary>
    private static double Jitter(List<double> times) => times.Count < 2 ? 0 : times.Zip(times.Skip(1), (a, b) => Math.Abs(b - a)).Average();

    private async Task DownloadAsync(Counter counter, CancellationToken token)
    {
        var buffer = new byte[81920];
        while (!token.IsCancellationRequested)
        {
            using var response = await http.GetAsync($"download?bytes={ChunkBytes}", HttpCompletionOption.ResponseHeadersRead, token);
            response.EnsureSuccessStatusCode();
            await using var stream = await response.Content.ReadAsStreamAsync(token);
            int read;
            while ((read = await stream.ReadAsync(buffer, token)) > 0) counter.Add(read);
        }
    }

    private async Task UploadAsync(Counter counter, CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            using var content = new CountingContent(counter, ChunkBytes);
            using var response = await http.PostAsync("upload", content, token);
            response.EnsureSuccessStatusCode();
        }
    }

    /// <summary>Bytes moved in one direction; Mbps is the rate since the direction started.</summary>
    private sealed class Counter
    {
        private long _bytes;
        /// <summary>
        /// Interlocked, because the stream workers add while the measuring loop reads.
        /// </summary>
        public long Bytes => Interlocked.Read(ref _bytes);
        public double? Mbps { get; private set; }
        public void Add(int count) => Interlocked.Add(ref _bytes, count);
        /// <summary>
        /// The rate covers everything since the phase began: 10,000,000 bytes after 8 s is 10
        /// Mbit/s. The 1 ms floor avoids dividing by zero.
        /// </summary>
        public void Mark(TimeSpan elapsed) => Mbps = Bytes * 8 / 1e6 / Math.Max(elapsed.TotalSeconds, 0.001);
    }

    /// <summary>An upload body of zero bytes that counts what the socket takes.</summary>
    private sealed class CountingContent(Counter counter, int length) : HttpContent
    {
        protected override async Task SerializeToStreamAsync(Stream stream, TransportContext? context) =>
            await SerializeToStreamAsync(stream, context, CancellationToken.None);

        protected override async Task SerializeToStreamAsync(Stream stream, TransportContext? context, CancellationToken token)
        {
            var buffer = new byte[81920];
            // The last write is shorter: 8,388,608 bytes is 102 writes of 81,920 plus one of
            // 32,768.
            for (var sent = 0; sent < length; sent += buffer.Length)
            {
                var count = Math.Min(buffer.Length, length - sent);
                await stream.WriteAsync(buffer.AsMemory(0, count), token);
                // Counted after each write completes, so the rate follows what the stream
                // accepted.
                counter.Add(count);
            }
        }

        /// <summary>
        /// A known length lets the request send Content-Length instead of a chunked body.
        /// </summary>
        protected override bool TryComputeLength(out long value)
        {
            value = length;
            return true;
        }
    }
}

/// <summary>The Activity Log entry of a speed test.</summary>
public static class SpeedtestNetworkLog
{
    public static ActivityLogEntry CreateEntry(SpeedtestResult result, string? networkName) => new()
    {
        Timestamp = result.CompletedAt.ToUniversalTime(),
        Message = string.Create(CultureInfo.InvariantCulture,
            $"Speedtest ({(result.Mode == SpeedtestMode.HalfDuplex ? "half duplex" : "full duplex")}) against {result.Server}: download {result.DownloadMbps:0.##} Mbit/s, upload {result.UploadMbps:0.##} Mbit/s, ping {result.PingMs:0.#} ms, jitter {result.JitterMs:0.#} ms, {(result.DownloadedBytes + result.UploadedBytes) / 1e6:0.#} MB transferred."),
        HotspotName = networkName,
        Activity = ActivityLogDeviceActivity.Unknown
    };
}
