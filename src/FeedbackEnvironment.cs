namespace HotspotObserver;

using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;

/// <summary>
/// Supplies platform details to the local feedback draft.
/// </summary>
internal static class FeedbackEnvironment
{
    /// <summary>
    /// Gets or sets an installation-specific operating-system detail.
    /// </summary>
    /// <remarks>
    /// A platform host may supply its own description through this seam; when
    /// it is unset, the Windows description is used.
    /// </remarks>
    internal static Func<string>? PlatformVersion { get; set; }

    /// <summary>
    /// Gets a concise operating-system identifier for the feedback form.
    /// </summary>
    internal static string OperatingSystemVersion =>
        PlatformVersion?.Invoke() ?? WindowsVersion;

    /// <summary>
    /// Gets a privacy-conscious Windows version string for the feedback form.
    /// </summary>
    internal static string WindowsVersion
    {
        get
        {
            // Non-Windows hosts without a PlatformVersion delegate get the runtime's own OS
            // description, so this getter never reads the registry off Windows.
            if (!OperatingSystem.IsWindows())
            {
                return RuntimeInformation.OSDescription;
            }

            Version version = Environment.OSVersion.Version;
            // Windows 11 still reports major version 10, so the build number separates the
            // families: build 22000 and later is shown as Windows 11.
            string productName = version.Build >= 22000 ? "Windows 11" : "Windows 10";

            try
            {
                using RegistryKey hklm = RegistryKey.OpenBaseKey(
                    RegistryHive.LocalMachine,
                    RegistryView.Registry64);
                using RegistryKey? key = hklm.OpenSubKey(
                    @"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                // UBR is read only when stored as a DWORD; any other value type, a negative value
                // or a missing key falls through to the shorter string, e.g. build 22631 with UBR
                // 4037 gives "Windows 11 (build 22631.4037)".
                if (key?.GetValue("UBR") is int updateBuildRevision &&
                    updateBuildRevision >= 0)
                {
                    return $"{productName} (build {version.Build}.{updateBuildRevision})";
                }
            }
            catch (Exception exception) when (
                exception is SecurityException or
                              UnauthorizedAccessException or
                              IOException)
            {
                // The operating-system family and build are sufficient when the
                // optional revision value is unavailable.
            }

            return $"{productName} (build {version.Build})";
        }
    }
}
