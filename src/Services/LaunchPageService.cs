namespace HotspotObserver;

/// <summary>
/// Lifecycle web pages of the release (see AppReleasePolicy.OpensLifecycleWebPages). The page only
/// creates it; no page calls a member yet, so it has none.
/// </summary>
internal sealed class LaunchPageService
{
}
