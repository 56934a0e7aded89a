namespace HotspotObserver;

/// <summary>
/// Hands scan results from the scanning thread to the UI. Only the newest result matters: a
/// result that was not taken yet is replaced by a newer one.
/// </summary>
public sealed class ScanResultBuffer<T> where T : class
{
    private T? _latest;

    public void Post(T result) => Volatile.Write(ref _latest, result);

    public bool TryTake(out T result)
    {
        result = Interlocked.Exchange(ref _latest, null)!;
        return result is not null;
    }
}
