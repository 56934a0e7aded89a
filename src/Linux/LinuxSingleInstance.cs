/*
 * Guards against a second running copy by holding an exclusive lock file, and the caller must keep
 * the returned stream open for as long as it owns the lock.
 */
using System.IO;
using Tmds.DBus;

namespace HotspotObserver.Linux;

internal static class LinuxSingleInstance
{
    internal static async Task<FileStream?> AcquireAsync()
    {
        var path = AppDataPaths.ForFile("ubuntu-instance.lock");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        try
        {
            return new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
        }
        catch (IOException)
        {
            // Reached when FileShare.None can't be granted because another process holds the file.
            // An event is then sent to /Menu over the session bus, and null is returned even if
            // that call fails.
            using var connection = new Connection(Address.Session);
            try
            {
                await connection.ConnectAsync();
                var menu = connection.CreateProxy<IDesktopMenu>("name.elvato.HotspotObserver", "/Menu");
                await menu.EventAsync(3, "clicked", 0, 0u);
            }
            catch (DBusException) { }
            return null;
        }
    }
}
