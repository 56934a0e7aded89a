using Xunit;
using System.Diagnostics;
using System.Text.Json;
using HotspotObserver.Linux;

namespace HotspotObserver.Tests.Logic;

/// <summary>What the feedback page gets from the app, and which releases the updater accepts.</summary>
public sealed class FeedbackAndReleaseTests
{
    /// <summary>
    /// SHA-256 of "abc", as the first verification case confirms.
    /// </summary>
    private const string AbcSha256 = "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad";

    [Theory]
    [InlineData("ID=ubuntu\nVERSION_ID=\"24.04\"\nPRETTY_NAME=\"Ubuntu 24.04 LTS\"", "Ubuntu 24.04")]
    [InlineData("ID=debian\nVERSION_ID=\"12\"", "")]
    public void FeedbackFormGetsTheUbuntuRelease(string osRelease, string expected)
    {
        // App.OnLaunched sets PlatformVersion to LinuxPlatformInfo.UbuntuVersion, which parses /etc/os-release.
        FeedbackEnvironment.PlatformVersion = () => LinuxPlatformInfo.ParseUbuntuVersion(osRelease.Split('\n'));
        // PlatformVersion is a static delegate, so this assignment stays in effect for the rest of
        // the test process.
        Assert.Equal(expected, FeedbackEnvironment.OperatingSystemVersion);
    }

    [Fact]
    public async Task TranslationBridgePostsPageTextsAndAppliesTheAnswer()
    {
        // A page with one text node in <main>, run in node; the message is what FeedbackView.OnWebMessageReceived reads.
        const string page = """
            const INSTALL = require('fs').readFileSync(process.argv[2], 'utf8'), posted = [];
            const text = { nodeValue: ' Send feedback ', isConnected: true, parentElement: { tagName: 'P', closest: () => null } };
            globalThis.window = globalThis;
            globalThis.NodeFilter = { SHOW_TEXT: 4 };
            globalThis.MutationObserver = class { observe() {} };
            globalThis.document = { documentElement: {}, querySelector: s => s === 'main' ? { querySelectorAll: () => [] } : null,
                createTreeWalker: () => { let done = false; return { nextNode: () => done ? null : (done = true, text) }; } };
            window.webkit = { messageHandlers: { unoWebView: { postMessage: m => posted.push(JSON.parse(m)) } } };
            const installed = eval(INSTALL);
            window.hotspotPageTranslation.setLanguage('de-DE');
            window.hotspotPageTranslation.apply(posted[0].id, 'de-DE', [['Send feedback', 'Feedback senden']]);
            console.log(JSON.stringify({ installed, again: eval(INSTALL), message: posted[0], text: text.nodeValue, lang: document.documentElement.lang }));
            """;
        using var folder = new TempFolder();
        File.WriteAllText(Path.Combine(folder.Path, "page.js"), page);
        File.WriteAllText(Path.Combine(folder.Path, "install.js"), FeedbackPageTranslation.Install);
        // Needs node on PATH. The working folder makes the relative script names resolve.
        using var node = Process.Start(new ProcessStartInfo("node", ["page.js", "install.js"]) { WorkingDirectory = folder.Path, RedirectStandardOutput = true, RedirectStandardError = true })!;
        // Standard output is read to the end before waiting for exit, so a full pipe can't stall
        // the child.
        var output = await node.StandardOutput.ReadToEndAsync();
        await node.WaitForExitAsync();
        Assert.True(node.ExitCode == 0, await node.StandardError.ReadToEndAsync());

        var result = JsonDocument.Parse(output).RootElement;
        // Evaluating the install script a second time must also return true.
        Assert.True(result.GetProperty("installed").GetBoolean() && result.GetProperty("again").GetBoolean());
        var message = result.GetProperty("message");
        Assert.Equal(("public-page-translation", "de-DE"), (message.GetProperty("kind").GetString(), message.GetProperty("language").GetString()));
        // The posted string is trimmed.
        Assert.Equal(["Send feedback"], message.GetProperty("strings").EnumerateArray().Select(item => item.GetString()));
        // When the translation is applied, the node's surrounding spaces are kept.
        Assert.Equal((" Feedback senden ", "de-DE"), (result.GetProperty("text").GetString(), result.GetProperty("lang").GetString()));
    }

    [Theory]
    [InlineData("5.1.0.0", "beta", null, null, 3L, AbcSha256, true)]
    [InlineData("6.0.0.0", "beta", null, null, 3L, AbcSha256, false)]
    [InlineData("5.1.0", "beta", null, null, 3L, AbcSha256, false)]
    [InlineData("5.1.0.0", "stable", null, null, 3L, AbcSha256, false)]
    [InlineData("5.1.0.0", "beta", "riscv64", null, 3L, AbcSha256, false)]
    [InlineData("5.1.0.0", "beta", null, "/obtain/ubuntu/5.1.0.0/other.deb", 3L, AbcSha256, false)]
    [InlineData("5.1.0.0", "beta", null, null, 0L, AbcSha256, false)]
    [InlineData("5.1.0.0", "beta", null, null, 3L, "ba7816bf", false)]
    public void OnlyA5xBetaForThisMachineWithItsOwnPackagePathIsOffered(string version, string channel, string? architecture, string? package, long size, string sha256, bool valid)
    {
        // Defaults are this machine's architecture and the Debian path for the version, so each
        // row changes exactly one field.
        architecture ??= LinuxUpdateService.Architecture;
        package ??= LinuxPackageFormat.Debian.PackagePath(version, architecture);
        var feed = JsonSerializer.Serialize(new { version, channel, architecture, package, size, sha256 });
        var release = JsonSerializer.Deserialize(feed, LinuxReleaseJson.Default.LinuxRelease)!;
        Assert.Equal(valid, LinuxUpdateService.Valid(release, LinuxPackageFormat.Debian));
    }

    [Theory]
    [InlineData("abc", 3L, AbcSha256, true)]
    [InlineData("abc", 3L, "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", true)]
    [InlineData("abc", 4L, AbcSha256, false)]
    [InlineData("abd", 3L, AbcSha256, false)]
    public async Task DownloadedPackageMustMatchSizeAndSha256(string content, long size, string sha256, bool verified)
    {
        using var folder = new TempFolder();
        var path = Path.Combine(folder.Path, "package.deb");
        File.WriteAllText(path, content);
        Assert.Equal(verified, await LinuxUpdateService.VerifiedAsync(path, new LinuxRelease { Size = size, Sha256 = sha256 }, CancellationToken.None));
    }
}
