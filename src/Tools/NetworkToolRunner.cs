using System.Buffers.Binary;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace HotspotObserver;

/// <summary>
/// Runs the network tools: latency by ICMP echo, DNS lookups against the entered or the system's
/// resolvers, route trace by hop-limited echoes; connection details come from the caller.
/// Latency and route trace return a partial summary (Stopped) when the token is cancelled.
/// </summary>
public sealed class NetworkToolRunner
{
    /// <summary>
    /// Thirty-two zero bytes, shared by every latency and trace probe.
    /// </summary>
    private static readonly byte[] EchoPayload = new byte[32];
    private const int MaxHops = 30;

    public Task<NetworkToolResult> RunAsync(
        NetworkToolKind kind,
        string host,
        DnsLookupOptions dns,
        IProgress<NetworkToolProgress> progress,
        Func<CancellationToken, Task<NetworkToolResult>> connectionDetails,
        CancellationToken token) => kind switch
    {
        NetworkToolKind.ContinuousLatency => LatencyAsync(host, progress, token),
        NetworkToolKind.DnsLookup => DnsAsync(host, dns, progress, token),
        NetworkToolKind.RouteTrace => TraceAsync(host, progress, token),
        NetworkToolKind.ConnectionDetails => connectionDetails(token),
        _ => throw new ArgumentOutOfRangeException(nameof(kind))
    };

    /// <summary>
    /// Invariant culture with at most two decimals: 12.345 becomes "12.35 ms", and 3 becomes "3
    /// ms".
    /// </summary>
    private static string Ms(double value) => value.ToString("0.##", CultureInfo.InvariantCulture) + " ms";

    private static async Task<NetworkToolResult> LatencyAsync(string host, IProgress<NetworkToolProgress> progress, CancellationToken token)
    {
        var times = new List<double>();
        var sent = 0;
        string Text()
        {
            var lost = sent - times.Count;
            // Loss is sent minus received, guarded against division by zero: 4 sent and 3 received
            // gives "lost 1 (25%)".
            var text = $"Host {host}\nSent {sent}, received {times.Count}, lost {lost} ({(sent == 0 ? 0 : 100d * lost / sent):0.#}%)";
            if (times.Count == 0) return text;
            // Jitter is the mean absolute difference between consecutive round trips: 10, 14 and
            // 11 ms give differences of 4 and 3, so 3.5 ms.
            var jitter = times.Count < 2 ? 0 : times.Zip(times.Skip(1), (a, b) => Math.Abs(b - a)).Average();
            return text + $"\nLast {Ms(times[^1])} · min {Ms(times.Min())} · average {Ms(times.Average())} · max {Ms(times.Max())}\nJitter {Ms(jitter)}";
        }
        using var ping = new Ping();
        while (!token.IsCancellationRequested)
        {
            try
            {
                var reply = await ping.SendPingAsync(host, TimeSpan.FromSeconds(2), EchoPayload, null, token);
                // Counted only after the send completes, so a probe cancelled in flight is not
                // reported as lost.
                sent++;
                if (reply.Status == IPStatus.Success) times.Add(reply.RoundtripTime);
                progress.Report(new(Text() + (reply.Status == IPStatus.Success ? "" : $"\nLast probe: {reply.Status}"), null));
                await Task.Delay(TimeSpan.FromSeconds(1), token);
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                break;
            }
        }
        // This loop ends only on cancellation, so the result is always marked as stopped.
        return new(NetworkToolKind.ContinuousLatency, "Latency test: " + Text().Replace("\n", "; "), true);
    }

    private static async Task<NetworkToolResult> TraceAsync(string host, IProgress<NetworkToolProgress> progress, CancellationToken token)
    {
        var addresses = await Dns.GetHostAddressesAsync(host, token);
        // An IPv4 address is preferred; any other family is used only when the name has no IPv4
        // address.
        var target = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.First();
        var hops = new StringBuilder();
        var reached = false;
        using var ping = new Ping();
        for (var ttl = 1; ttl <= MaxHops && !reached; ttl++)
        {
            try
            {
                var watch = Stopwatch.StartNew();
                // The hop limit grows by one each round, so routers along the path answer with
                // TtlExpired or TimeExceeded and their own address.
                var reply = await ping.SendPingAsync(target, TimeSpan.FromSeconds(2), EchoPayload, new PingOptions(ttl, true), token);
                // The reply's RoundtripTime is used only on success; for the other statuses the
                // local stopwatch gives the time.
                var elapsed = reply.Status == IPStatus.Success ? reply.RoundtripTime : watch.Elapsed.TotalMilliseconds;
                reached = reply.Status == IPStatus.Success;
                hops.AppendLine(reply.Status is IPStatus.Success or IPStatus.TtlExpired or IPStatus.TimeExceeded
                    ? $"{ttl,2}  {reply.Address}  {Ms(elapsed)}"
                    : $"{ttl,2}  *  {reply.Status}");
                // Progress is measured against the hop limit, not the real path length: hop 3
                // reports 0.1.
                progress.Report(new($"Route to {host} ({target})\n{hops}", (double)ttl / MaxHops));
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                return new(NetworkToolKind.RouteTrace, $"Route trace to {host} ({target}) stopped early:\n{hops}".TrimEnd(), true);
            }
        }
        return new(NetworkToolKind.RouteTrace,
            $"Route trace to {host} ({target}): {(reached ? "reached" : "not reached")} after {hops.ToString().Count(c => c == '\n')} hops.\n{hops}".TrimEnd(), false);
    }

    private static readonly Dictionary<string, ushort> RecordTypes = new(StringComparer.OrdinalIgnoreCase)
    {
        ["A"] = 1, ["NS"] = 2, ["CNAME"] = 5, ["SOA"] = 6, ["PTR"] = 12, ["MX"] = 15, ["TXT"] = 16,
        ["AAAA"] = 28, ["SRV"] = 33, ["DS"] = 43, ["DNSKEY"] = 48, ["HTTPS"] = 65, ["CAA"] = 257
    };

    /// <summary>
    /// Accepts a name from the table in any case, or a number with or without a "TYPE" prefix:
    /// "type99" and "99" both give 99.
    /// </summary>
    private static ushort RecordType(string name) =>
        RecordTypes.TryGetValue(name, out var type) ? type
        : ushort.TryParse(name.StartsWith("TYPE", StringComparison.OrdinalIgnoreCase) ? name[4..] : name, out type) ? type
        : throw new ArgumentException($"Unknown DNS record type \"{name}\".");

    /// <summary>
    /// The reverse of RecordType: numbers missing from the table come back as "TYPE99".
    /// </summary>
    private static string TypeName(ushort type) => RecordTypes.FirstOrDefault(pair => pair.Value == type).Key ?? "TYPE" + type;

    /// <summary>The entered resolvers ("1.2.3.4", "1.2.3.4:5353", "[::1]:53"), or the nameservers of /etc/resolv.conf.</summary>
    private static List<IPEndPoint> Resolvers(string text)
    {
        // An empty field falls back to the "nameserver" lines of /etc/resolv.conf.
        var entries = text.Split([',', ' ', ';'], StringSplitOptions.RemoveEmptyEntries).ToList();
        if (entries.Count == 0 && File.Exists("/etc/resolv.conf"))
            entries = File.ReadLines("/etc/resolv.conf")
                .Select(line => line.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries))
                .Where(parts => parts.Length > 1 && parts[0] == "nameserver")
                .Select(parts => parts[1]).ToList();
        if (entries.Count == 0) throw new InvalidOperationException("No DNS resolver is configured; enter one in the resolver field.");
        // A bare address parses as an endpoint with port 0, which sends it to the next branch with
        // port 53. A single bad entry fails the whole lookup.
        return entries.Select(entry => IPEndPoint.TryParse(entry, out var endPoint) && endPoint.Port != 0 ? endPoint
            : IPAddress.TryParse(entry, out var address) ? new IPEndPoint(address, 53)
            : throw new ArgumentException($"\"{entry}\" is not a resolver address.")).ToList();
    }

    private static async Task<NetworkToolResult> DnsAsync(string host, DnsLookupOptions options, IProgress<NetworkToolProgress> progress, CancellationToken token)
    {
        // Samples are clamped to 1–20, so 0 still runs one query and 50 runs twenty.
        var samples = Math.Clamp(options.Samples, 1, 20);
        var report = new StringBuilder();
        var timings = new List<DnsTiming>();
        if (options.Investigation == DnsInvestigation.SystemResolver)
        {
            var times = new List<double>();
            IPAddress[] addresses = [];
            for (var index = 0; index < samples; index++)
            {
                var watch = Stopwatch.StartNew();
                // Only the last sample's addresses reach the report.
                addresses = await Dns.GetHostAddressesAsync(host, token);
                times.Add(watch.Elapsed.TotalMilliseconds);
                progress.Report(new($"System resolver sample {index + 1} of {samples}", (index + 1d) / samples));
            }
            report.AppendLine($"System resolver answer for {host}: {string.Join(", ", addresses.Select(a => a.ToString()))}");
            timings.Add(Timing("System resolver", times));
            return Result(report, timings, $"DNS lookup of {host} through the system resolver");
        }
        List<(string Name, ushort Type)> queries = options.Investigation switch
        {
            DnsInvestigation.ReverseName => [(ReverseName(host), 12)],
            DnsInvestigation.EmailDns => [(host, 15), (host, 16), ("_dmarc." + host, 16)],
            _ => [(host, RecordType(options.RecordType))]
        };
        if (options.Investigation == DnsInvestigation.EmailDns && options.DkimSelector.Length > 0)
            queries.Add((options.DkimSelector + "._domainkey." + host, 16));
        var resolvers = Resolvers(options.Resolvers);
        var total = resolvers.Count * queries.Count * samples;
        var done = 0;
        var answersByResolver = new List<string>();
        foreach (var resolver in resolvers)
        {
            var times = new List<double>();
            var answers = new StringBuilder();
            foreach (var (name, type) in queries)
            {
                string? answer = null;
                for (var index = 0; index < samples; index++)
                {
                    var watch = Stopwatch.StartNew();
                    try
                    {
                        // A later success overwrites an earlier error, and an error never replaces
                        // an answer already received. Only successful samples are timed.
                        answer = await QueryAsync(resolver, name, type, options.UseTcp, token);
                        times.Add(watch.Elapsed.TotalMilliseconds);
                    }
                    catch (Exception error) when (error is SocketException or TimeoutException)
                    {
                        answer ??= "no answer (" + error.Message + ")";
                    }
                    progress.Report(new($"Querying {resolver}: {name} {TypeName(type)}", ++done / (double)total));
                }
                answers.AppendLine($"  {name} {TypeName(type)}: {answer}");
            }
            report.AppendLine($"Resolver {resolver}{(options.UseTcp ? " (TCP)" : "")}:").Append(answers);
            answersByResolver.Add(answers.ToString());
            // A resolver that never answered gets no timing line.
            if (times.Count > 0) timings.Add(Timing(resolver.ToString(), times));
        }
        if (resolvers.Count > 1)
            report.AppendLine(answersByResolver.Distinct().Count() == 1 ? "All resolvers gave the same answers." : "The resolvers gave different answers.");
        return Result(report, timings, $"DNS {options.Investigation} lookup of {host}");
    }

    private static DnsTiming Timing(string label, List<double> times)
    {
        // An even count takes the upper of the two middle values: of 4 times, the one at index 2
        // after sorting.
        var median = times.Order().ElementAt(times.Count / 2);
        return new(label, $"{Ms(median)} median of {times.Count} (min {Ms(times.Min())}, max {Ms(times.Max())})", median);
    }

    private static NetworkToolResult Result(StringBuilder report, List<DnsTiming> timings, string title) =>
        new(NetworkToolKind.DnsLookup, $"{title}:\n{report}{string.Join("\n", timings.Select(t => $"Timing {t.Label}: {t.Value}"))}".TrimEnd(), false)
        { DnsTimings = timings };

    private static string ReverseName(string host)
    {
        if (!IPAddress.TryParse(host, out var address)) throw new ArgumentException("A reverse lookup needs an IP address.");
        var bytes = address.GetAddressBytes();
        return address.AddressFamily == AddressFamily.InterNetwork
            ? string.Join(".", bytes.Reverse()) + ".in-addr.arpa"
            : string.Join(".", bytes.Reverse().SelectMany(b => new[] { (b & 0xF).ToString("x"), (b >> 4).ToString("x") })) + ".ip6.arpa";
    }

    /// <summary>One DNS query (RFC 1035) over UDP, retried over TCP when the answer is truncated.</summary>
    private static async Task<string> QueryAsync(IPEndPoint resolver, string name, ushort type, bool useTcp, CancellationToken token)
    {
        var query = new List<byte>();
        var id = (ushort)Random.Shared.Next(ushort.MaxValue);
        // The header holds the random id, a flags byte with recursion desired, one question and
        // zero counts for the other sections.
        query.AddRange([(byte)(id >> 8), (byte)id, 0x01, 0x00, 0, 1, 0, 0, 0, 0, 0, 0]);
        foreach (var label in name.TrimEnd('.').Split('.', StringSplitOptions.RemoveEmptyEntries))
        {
            var bytes = Encoding.ASCII.GetBytes(label);
            query.Add((byte)bytes.Length);
            query.AddRange(bytes);
        }
        // The terminating zero label, then the type and class 1.
        query.AddRange([0, (byte)(type >> 8), (byte)type, 0, 1]);
        using var timeout = CancellationTokenSource.CreateLinkedTokenSource(token);
        // A single three-second limit covers both the UDP attempt and any TCP retry.
        timeout.CancelAfter(TimeSpan.FromSeconds(3));
        byte[] response;
        try
        {
            response = useTcp ? await TcpAsync(resolver, query.ToArray(), timeout.Token) : await UdpAsync(resolver, query.ToArray(), id, timeout.Token);
            // The truncation flag in the header asks for the same query again over TCP.
            if (!useTcp && (response[2] & 0x02) != 0) response = await TcpAsync(resolver, query.ToArray(), timeout.Token);
        }
        catch (OperationCanceledException) when (!token.IsCancellationRequested)
        {
            throw new TimeoutException("timed out");
        }
        return Parse(response);
    }

    private static async Task<byte[]> UdpAsync(IPEndPoint resolver, byte[] query, ushort id, CancellationToken token)
    {
        using var udp = new UdpClient(resolver.AddressFamily);
        await udp.SendAsync(query, resolver, token);
        while (true)
        {
            var received = await udp.ReceiveAsync(token);
            // Datagrams shorter than a header, or carrying another id, are ignored. The loop ends
            // only on an answer or on cancellation.
            if (received.Buffer.Length >= 12 && BinaryPrimitives.ReadUInt16BigEndian(received.Buffer) == id) return received.Buffer;
        }
    }

    private static async Task<byte[]> TcpAsync(IPEndPoint resolver, byte[] query, CancellationToken token)
    {
        using var tcp = new TcpClient(resolver.AddressFamily);
        await tcp.ConnectAsync(resolver, token);
        var stream = tcp.GetStream();
        // Over TCP every message carries a two-byte big-endian length prefix, in both directions.
        await stream.WriteAsync(new byte[] { (byte)(query.Length >> 8), (byte)query.Length }.Concat(query).ToArray(), token);
        var length = new byte[2];
        await stream.ReadExactlyAsync(length, token);
        var response = new byte[BinaryPrimitives.ReadUInt16BigEndian(length)];
        await stream.ReadExactlyAsync(response, token);
        return response;
    }

    private static string Parse(byte[] message)
    {
        string[] codes = ["NOERROR", "FORMERR", "SERVFAIL", "NXDOMAIN", "NOTIMP", "REFUSED"];
        var rcode = message[3] & 0x0F;
        // The answer count sits at bytes 6–7. The question is skipped as its name plus four bytes
        // of type and class.
        var count = BinaryPrimitives.ReadUInt16BigEndian(message.AsSpan(6));
        var offset = 12;
        ReadName(message, ref offset);
        offset += 4;
        var records = new List<string>();
        for (var index = 0; index < count; index++)
        {
            ReadName(message, ref offset);
            var type = BinaryPrimitives.ReadUInt16BigEndian(message.AsSpan(offset));
            var ttl = BinaryPrimitives.ReadUInt32BigEndian(message.AsSpan(offset + 4));
            var length = BinaryPrimitives.ReadUInt16BigEndian(message.AsSpan(offset + 8));
            // The ten fixed bytes are type, class, TTL and data length. Class is read past without
            // being used.
            offset += 10;
            var start = offset;
            var data = message.AsSpan(start, length);
            var text = type switch
            {
                1 or 28 => new IPAddress(data).ToString(),
                2 or 5 or 12 => ReadName(message, ref offset),
                15 => $"{BinaryPrimitives.ReadUInt16BigEndian(data)} {ReadNameAt(message, start + 2)}",
                16 => string.Join(" ", TxtStrings(data.ToArray())),
                6 => $"{ReadName(message, ref offset)} {ReadName(message, ref offset)} serial {BinaryPrimitives.ReadUInt32BigEndian(message.AsSpan(offset))}",
                _ => Convert.ToHexString(data)
            };
            records.Add($"{TypeName(type)} {text} (TTL {ttl})");
            // The name readers may move offset inside the data, so it is reset to the end of the
            // declared data.
            offset = start + length;
        }
        var status = rcode < codes.Length ? codes[rcode] : "RCODE " + rcode;
        // The response code is shown only when there are no records.
        return records.Count == 0 ? status + ", no records" : string.Join("; ", records);
    }

    private static IEnumerable<string> TxtStrings(byte[] data)
    {
        // Each string is a length byte followed by that many bytes. The read is clipped at the end
        // of the data.
        for (var offset = 0; offset < data.Length; offset += 1 + data[offset])
            yield return "\"" + Encoding.UTF8.GetString(data, offset + 1, Math.Min(data[offset], data.Length - offset - 1)) + "\"";
    }

    private static string ReadNameAt(byte[] message, int offset) => ReadName(message, ref offset);

    private static string ReadName(byte[] message, ref int offset)
    {
        var labels = new List<string>();
        var position = offset;
        var jumped = false;
        // Caps the walk at 128 labels or jumps, so a cycle of pointers still ends.
        for (var guard = 0; guard < 128; guard++)
        {
            var length = message[position];
            if (length == 0) { position++; break; }
            if ((length & 0xC0) == 0xC0)
            {
                // After the first compression pointer the caller resumes two bytes past it. Later
                // jumps do not move offset again.
                if (!jumped) offset = position + 2;
                jumped = true;
                position = ((length & 0x3F) << 8) | message[position + 1];
                continue;
            }
            labels.Add(Encoding.ASCII.GetString(message, position + 1, length));
            position += 1 + length;
        }
        if (!jumped) offset = position;
        return labels.Count == 0 ? "." : string.Join(".", labels) + ".";
    }
}
