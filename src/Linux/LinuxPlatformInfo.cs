/*
 * Reports "Ubuntu 24.04" or "Ubuntu 26.04" from /etc/os-release, or an empty string on other
 * systems, on other versions or when the file can't be read.
 */
namespace HotspotObserver.Linux;

internal static class LinuxPlatformInfo
{
    internal static string UbuntuVersion
    {
        get
        {
            if (!OperatingSystem.IsLinux() || !File.Exists("/etc/os-release")) return "";
            try
            {
                return ParseUbuntuVersion(File.ReadAllLines("/etc/os-release"));
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
            {
                return "";
            }
        }
    }

    internal static string ParseUbuntuVersion(IEnumerable<string> lines)
    {
        // Splits each line at its first '=' and strips surrounding quotes, so VERSION_ID="24.04"
        // yields 24.04. Lines without '=' are skipped.
        var values = lines
            .Where(line => line.Contains('='))
            .Select(line => line.Split('=', 2))
            .ToDictionary(parts => parts[0], parts => parts[1].Trim('"', '\''), StringComparer.Ordinal);
        var ubuntu = values.GetValueOrDefault("ID") == "ubuntu" &&
                     values.GetValueOrDefault("VERSION_ID") is "24.04" or "26.04";
        return ubuntu ? "Ubuntu " + values["VERSION_ID"] : "";
    }
}
