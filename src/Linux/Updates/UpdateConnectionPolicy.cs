namespace HotspotObserver.Linux;

/// <summary>Decides whether an update package may be downloaded now.</summary>
internal static class UpdateConnectionPolicy
{
    /// <summary>
    /// A download the user asked for always runs. An automatic one waits while the connection is
    /// metered or the machine saves power or runs on battery; idle and locked states do not hold it
    /// back.
    /// </summary>
    internal static bool CanDownload(bool metered, bool isIdle, bool isScreenLocked, bool isPowerSaving, bool isBatteryPowered, bool userInitiated) =>
        userInitiated || !(metered || isPowerSaving || isBatteryPowered);
}
