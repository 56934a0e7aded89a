/*
 * Maps a marker file beside the executable to a Linux package family. From that family it derives
 * the feed path, the download path, the expected installed version string, and the installer and
 * query arguments. Current falls back to Debian when the marker file is missing or blank, and an
 * unknown marker throws InvalidDataException.
 */
namespace HotspotObserver.Linux;

internal sealed record LinuxPackageFormat(string Id, string Extension, string Manager, string Query)
{
    internal static LinuxPackageFormat Debian { get; } = new("debian", ".deb", "/usr/bin/apt-get", "/usr/bin/dpkg-query");

    /// <summary>
    /// Trimmed so a trailing newline in the marker file still matches.
    /// </summary>
    internal static LinuxPackageFormat FromMarker(string marker) => marker.Trim() switch
    {
        "" or "debian" => Debian,
        "fedora" => new("fedora", ".rpm", "/usr/bin/dnf", "/usr/bin/rpm"),
        "opensuse" => new("opensuse", ".rpm", "/usr/bin/zypper", "/usr/bin/rpm"),
        "arch" => new("arch", ".pkg.tar.zst", "/usr/bin/pacman", "/usr/bin/pacman"),
        _ => throw new InvalidDataException("The installed Linux package format is invalid.")
    };

    internal static LinuxPackageFormat Current
    {
        get
        {
            var path = Path.Combine(AppContext.BaseDirectory, "package-format");
            return File.Exists(path) ? FromMarker(File.ReadAllText(path)) : Debian;
        }
    }

    /// <summary>
    /// For example, Debian on amd64 gives "/ubuntu-preview.json", on arm64 it gives
    /// "/ubuntu-preview-arm64.json", and fedora on x86_64 gives "/linux-fedora-x86_64.json".
    /// </summary>
    internal string Feed(string architecture) => Id switch
    {
        "debian" => architecture == "amd64" ? "/ubuntu-preview.json" : "/ubuntu-preview-" + architecture + ".json",
        _ => $"/linux-{Id}-{architecture}.json"
    };

    internal string PackagePath(string version, string architecture) => Id == "debian"
        ? $"/obtain/ubuntu/{version}/HotspotObserver-Ubuntu-{architecture}.deb"
        : $"/obtain/linux/{version}/HotspotObserver-{Id}-{architecture}{Extension}";

    internal string InstalledVersion(string version) => Id switch
    {
        "debian" => version + "~beta.1",
        "arch" => version + "beta-1",
        _ => version + "~beta-1"
    };

    internal string[] InstallArguments(string path) => Id switch
    {
        "debian" => ["install", "--yes", path],
        "fedora" => ["install", "--assumeyes", path],
        "opensuse" => ["--non-interactive", "install", "--allow-unsigned-rpm", path],
        _ => ["--upgrade", "--noconfirm", path]
    };

    internal string[] QueryArguments => Id switch
    {
        "debian" => ["--show", "--showformat=${Version}", "hotspot-observer"],
        "arch" => ["--query", "hotspot-observer"],
        _ => ["--query", "--queryformat", "%{VERSION}-%{RELEASE}", "hotspot-observer"]
    };

    /// <summary>
    /// pacman --query prints the name before the version, so for arch and version 1.2 the output
    /// must equal "hotspot-observer 1.2beta-1". The other families compare against the bare
    /// version, such as "1.2~beta-1" for fedora.
    /// </summary>
    internal bool MatchesInstalled(string output, string version) =>
        output.Trim() == (Id == "arch" ? "hotspot-observer " : "") + InstalledVersion(version);
}
