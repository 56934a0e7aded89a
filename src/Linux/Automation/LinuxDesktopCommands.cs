using System.Diagnostics;

namespace HotspotObserver.Linux;

/// <summary>Desktop actions handed to other programs.</summary>
internal static class LinuxDesktopCommands
{
    /// <summary>Opens the Wi-Fi page of the GNOME (Ubuntu) settings.</summary>
    internal static void OpenWiFiSettings()
    {
        var start = new ProcessStartInfo("gnome-control-center") { UseShellExecute = false };
        start.ArgumentList.Add("wifi");
        Process.Start(start)?.Dispose();
    }
}
