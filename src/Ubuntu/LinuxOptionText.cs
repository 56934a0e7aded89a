/*
 * Replaces shared English option descriptions that mention Windows with wording for this system.
 * App installs Source as the platform source for localized strings, so these texts pass through
 * it.
 */
namespace HotspotObserver.Ubuntu;

internal static class LinuxOptionText
{
    /// <summary>
    /// Matching is on the exact full text, so an edit to a source string in the shared code makes
    /// it fall through to the default arm, which returns it unchanged with its Windows wording.
    /// Example: "sign in to Windows" in the startup option becomes "sign in to your desktop", while
    /// any unlisted string comes back as given.
    /// </summary>
    internal static string Source(string source) => source switch
    {
        "When disconnected, try the highest-rated available network Windows can join. Runs while Wi-Fi scanning is enabled, including with the window hidden."
            => "When disconnected, try the highest-rated available network the system can join. Runs while Wi-Fi scanning is enabled, including with the window hidden.",
        "The tray command scans for a strictly higher-rated visible Wi-Fi network on the current adapter. It uses saved Windows credentials or an open network. If no better connectable network is available, your connection stays unchanged and a temporary tray tip appears. Failed switches try to restore the previous connection."
            => "The tray command scans for a strictly higher-rated visible Wi-Fi network on the current adapter. It uses saved credentials or an open network. If no better connectable network is available, your connection stays unchanged and a temporary tray tip appears. Failed switches try to restore the previous connection.",
        "launch Hotspot Observer automatically when you sign in to Windows" => "launch Hotspot Observer automatically when you sign in to your desktop",
        "when off, Bluetooth refreshes use devices Windows already knows about; when on, the app actively scans for Bluetooth devices" => "when off, Bluetooth refreshes use devices the system already knows about; when on, the app actively scans for Bluetooth devices",
        "when off, Wi-Fi refreshes use the latest network report Windows already has; when on, the app asks the Wi-Fi adapter to scan before reading nearby networks" => "when off, Wi-Fi refreshes use the latest network report the system already has; when on, the app asks the Wi-Fi adapter to scan before reading nearby networks",
        "Record only networks saved in Windows or open networks. Other secured networks are excluded from new observations. Existing history is kept. Off by default." => "Record only networks saved on this computer or open networks. Other secured networks are excluded from new observations. Existing history is kept. Off by default.",
        _ => source
    };
}
