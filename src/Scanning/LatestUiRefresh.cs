namespace HotspotObserver;

/// <summary>
/// Latest-wins refresh: starting a refresh cancels the one still running, so only the newest
/// projection reaches the UI. The cancelled run ends with OperationCanceledException, which
/// RunAsync swallows.
/// </summary>
public sealed class LatestUiRefresh
{
    private CancellationTokenSource? _current;

    public async Task RunAsync(Func<CancellationToken, Task> refresh, CancellationToken lifetime)
    {
        var source = CancellationTokenSource.CreateLinkedTokenSource(lifetime);
        var previous = Interlocked.Exchange(ref _current, source);
        previous?.Cancel();
        try { await refresh(source.Token); }
        catch (OperationCanceledException) when (source.IsCancellationRequested) { }
        finally
        {
            Interlocked.CompareExchange(ref _current, null, source);
            source.Dispose();
        }
    }

    public void Cancel() => Interlocked.Exchange(ref _current, null)?.Cancel();
}
