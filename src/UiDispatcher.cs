using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace HotspotObserver;

/// <summary>
/// Lets continuations yield behind UI work already queued on a dispatcher.
/// </summary>
internal static class UiDispatcher
{
    // Per-queue timer yield state; entries expire together with their queue.
    private static readonly ConditionalWeakTable<DispatcherQueue, TimerYieldQueue> TimerYields = new();

    /// <summary>
    /// Waits for one composition frame, or at most 50 ms when no frame is rendered, then
    /// yields to the dispatcher.
    /// </summary>
    internal static async Task YieldForLayoutAsync(DispatcherQueue dispatcher)
    {
        var frame = new TaskCompletionSource();
        // TrySetResult because Rendering may fire again before the handler is removed.
        EventHandler<object> rendered = (_, _) => frame.TrySetResult();
        CompositionTarget.Rendering += rendered;
        try
        {
            await Task.WhenAny(frame.Task, Task.Delay(TimeSpan.FromMilliseconds(50)));
        }
        finally
        {
            // Unsubscribe even if the wait throws, otherwise the static event keeps the handler
            // and its task alive.
            CompositionTarget.Rendering -= rendered;
        }
        await YieldAsync(dispatcher);
    }

    /// <summary>
    /// Yields to the dispatcher. From another thread the continuation is queued at low
    /// priority; on the dispatcher thread it is batched on a short one-shot timer.
    /// </summary>
    internal static Task YieldAsync(DispatcherQueue dispatcher, CancellationToken token = default)
    {
        return UiWorkYield.YieldAsync(
            callback =>
            {
                // Off the UI thread, the low-priority enqueue already puts the continuation behind
                // queued UI work.
                if (!dispatcher.HasThreadAccess)
                {
                    return Enqueue(dispatcher, DispatcherQueuePriority.Low, callback);
                }

                // One timer queue per dispatcher, created lazily on first use from its thread.
                return TimerYields.GetValue(dispatcher, static queue => new TimerYieldQueue(queue))
                    .Enqueue(callback);
            },
            token,
            callback => Enqueue(dispatcher, DispatcherQueuePriority.Normal, callback));
    }

    private static bool Enqueue(
        DispatcherQueue dispatcher,
        DispatcherQueuePriority priority,
        Action callback)
    {
        return dispatcher.TryEnqueue(priority, () => callback());
    }

    private sealed class TimerYieldQueue
    {
        private readonly DispatcherQueueTimer _timer;
        private readonly Queue<Action> _pending = new();
        private bool _scheduled;
        private bool _draining;

        internal TimerYieldQueue(DispatcherQueue dispatcher)
        {
            _timer = dispatcher.CreateTimer();
            // One-shot 1 ms timer batches every yield requested before it fires into a single
            // drain.
            _timer.Interval = TimeSpan.FromMilliseconds(1);
            _timer.IsRepeating = false;
            _timer.Tick += (_, _) => Drain();
        }

        internal bool Enqueue(Action callback)
        {
            _pending.Enqueue(callback);
            Schedule();
            return true;
        }

        private void Schedule()
        {
            // While draining, scheduling is deferred to the finally block so one tick never
            // restarts the timer mid-drain; an empty queue leaves the timer stopped.
            if (_scheduled || _draining || _pending.Count == 0)
            {
                return;
            }

            _scheduled = true;
            _timer.Start();
        }

        private void Drain()
        {
            _scheduled = false;
            _draining = true;
            try
            {
                var budget = _pending.Count;
                var stopwatch = System.Diagnostics.Stopwatch.StartNew();
                // Budget is the count at drain start, so callbacks queued during this drain wait
                // for the next tick. The first callback always runs; the rest only while under 2
                // ms, e.g. 10 pending with each taking 1 ms runs about 2 or 3.
                for (var i = 0; i < budget && (i == 0 || stopwatch.ElapsedMilliseconds < 2); i++)
                {
                    // A throwing callback leaves the rest queued; the finally still reschedules
                    // them.
                    _pending.Dequeue()();
                }
            }
            finally
            {
                _draining = false;
                // Reschedule for callbacks left over or queued during this drain.
                Schedule();
            }
        }
    }
}
