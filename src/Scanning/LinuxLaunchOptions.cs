namespace HotspotObserver.Ubuntu;

/// <summary>
/// Command-line options of the app. "--ui-check DIR" runs the UI checks in the real window and
/// writes their results into DIR.
/// </summary>
internal static class LinuxLaunchOptions
{
    internal const string UiCheckFlag = "--ui-check";

    /// <summary>The flag counts only with a folder after it. args may start with the program path.</summary>
    internal static bool IsUiCheck(IReadOnlyList<string> args) => UiCheckDirectory(args) is not null;

    internal static string? UiCheckDirectory(IReadOnlyList<string> args)
    {
        for (var i = 0; i < args.Count - 1; i++)
            if (args[i] == UiCheckFlag && args[i + 1].Length > 0) return Path.GetFullPath(args[i + 1]);
        return null;
    }
}
