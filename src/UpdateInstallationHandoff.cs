/*
 * Launches an installer on a thread-pool thread, then dismisses a notification and awaits
 * quitting, strictly in that order.
 */
using System;
using System.Threading.Tasks;

namespace HotspotObserver;

internal static class UpdateInstallationHandoff
{
    public static async Task StartAsync(Func<Task> launchInstaller,
                                        Action dismissNotification,
                                        Func<Task> quit)
    {
        // Run the installer launch off the UI thread.
        await Task.Run(launchInstaller);
        // Skipped if the launch throws, since the awaited fault propagates first.
        dismissNotification();
        await quit();
    }
}
