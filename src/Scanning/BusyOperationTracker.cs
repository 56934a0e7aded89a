namespace HotspotObserver;

/// <summary>
/// Counts running operations (saves, tool runs) so closing can wait until the last one ends.
/// Begin returns a lease; disposing it ends the operation, a second Dispose does nothing.
/// </summary>
public sealed class BusyOperationTracker
{
    private int _running;
    private TaskCompletionSource _idle = NewIdle(true);

    public bool IsBusy => Volatile.Read(ref _running) > 0;

    public event Action? Changed;

    public IDisposable Begin()
    {
        lock (this) if (_running++ == 0) _idle = NewIdle(false);
        Changed?.Invoke();
        return new Lease(this);
    }

    /// <summary>Completes when no operation runs.</summary>
    public Task WhenIdleAsync() { lock (this) return _idle.Task; }

    private void End()
    {
        TaskCompletionSource? idle = null;
        lock (this) if (--_running == 0) idle = _idle;
        idle?.TrySetResult();
        Changed?.Invoke();
    }

    private static TaskCompletionSource NewIdle(bool done)
    {
        var source = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        if (done) source.SetResult();
        return source;
    }

    private sealed class Lease(BusyOperationTracker owner) : IDisposable
    {
        private BusyOperationTracker? _owner = owner;
        public void Dispose() => Interlocked.Exchange(ref _owner, null)?.End();
    }
}
