namespace HotspotObserver;

/// <summary>Names the running preview build.</summary>
internal static class PreviewRelease
{
    /// <summary>The product name with the version as the release policy formats it, e.g. "Hotspot Observer 5.0.0.0 beta".</summary>
    internal static string WindowTitle =>
        "Hotspot Observer " + AppReleasePolicy.Current.FormatVersion(
            (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(PreviewRelease).Assembly).GetName().Version ?? new Version(0, 0));
}
