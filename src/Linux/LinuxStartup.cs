/*
 * Turns login autostart on by writing a desktop entry into the autostart folder of the XDG config
 * directory, or off by deleting that entry. It does nothing outside Linux.
 */
namespace HotspotObserver.Linux;

internal static class LinuxStartup
{
    internal static void SetEnabled(bool enabled)
    {
        if (!OperatingSystem.IsLinux()) return;
        var configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // An unset or empty XDG_CONFIG_HOME falls back to ~/.config.
        if (string.IsNullOrEmpty(configHome))
            configHome = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config");
        var directory = Path.Combine(configHome, "autostart");
        var file = Path.Combine(directory, "name.elvato.HotspotObserver.desktop");
        if (!enabled)
        {
            if (File.Exists(file)) File.Delete(file);
            return;
        }
        Directory.CreateDirectory(directory);
        // Overwrites any existing entry with the same fixed content.
        File.WriteAllText(file,
            "[Desktop Entry]\n" +
            "Type=Application\n" +
            "Name=Hotspot Observer\n" +
            "Exec=/usr/bin/hotspot-observer\n" +
            "Icon=hotspot-observer\n" +
            "Terminal=false\n" +
            "X-GNOME-Autostart-enabled=true\n");
    }
}
