namespace HotspotObserver;

/// <summary>
/// An awaitable yield to the UI queue: the continuation is handed to schedule; if that refuses,
/// to fallback; if both refuse, the task completes at once so nothing waits forever. A cancelled
/// token cancels the wait.
/// </summary>
internal static class UiWorkYield
{
    internal static Task YieldAsync(Func<Action, bool> schedule, CancellationToken token, Func<Action, bool> fallback)
    {
        if (token.IsCancellationRequested) return Task.FromCanceled(token);
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        void Resume() => done.TrySetResult();
        if (!schedule(Resume) && !fallback(Resume)) done.TrySetResult();
        if (!token.CanBeCanceled) return done.Task;
        var registration = token.Register(() => done.TrySetCanceled(token));
        done.Task.ContinueWith(_ => registration.Dispose(), TaskScheduler.Default);
        return done.Task;
    }
}
