namespace HotspotObserver;

/// <summary>
/// The one application-data folder shared by the instance lock, the workspace and Updates/:
/// $XDG_DATA_HOME/hotspot-observer, or ~/.local/share/hotspot-observer when XDG_DATA_HOME is unset or empty.
/// </summary>
internal static class AppDataPaths
{
    internal static string Directory
    {
        get
        {
            var dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (string.IsNullOrEmpty(dataHome))
                dataHome = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
            return Path.Combine(dataHome, "hotspot-observer");
        }
    }

    /// <summary>The path of a file or folder inside the application-data folder; nothing is created.</summary>
    internal static string ForFile(string name) => Path.Combine(Directory, name);
}
