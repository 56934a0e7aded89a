using System.Runtime.InteropServices;

namespace HotspotObserver.Linux;

/// <summary>
/// CLOCK_BOOTTIME in milliseconds, the clock NetworkManager stamps LastScan and LastSeen with.
/// </summary>
internal static class LinuxBootClock
{
    private const int ClockBootTime = 7;

    [DllImport("libc", SetLastError = true)]
    private static extern int clock_gettime(int clock, out TimeSpec time);

    private struct TimeSpec { public long Seconds; public long Nanoseconds; }

    internal static long Milliseconds => clock_gettime(ClockBootTime, out var time) == 0
        ? time.Seconds * 1000 + time.Nanoseconds / 1_000_000
        : throw new System.ComponentModel.Win32Exception(Marshal.GetLastPInvokeError());
}
