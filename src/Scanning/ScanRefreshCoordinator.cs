namespace HotspotObserver;

/// <summary>
/// Runs one scan at a time. A request while a scan runs is remembered and runs once after it, so
/// Scan now during an automatic scan is not lost and scans never overlap.
/// </summary>
public sealed class ScanRefreshCoordinator
{
    private Task? _running;
    private bool _pending;
    private bool _pendingAutomatic = true;

    /// <summary>The scan; its argument tells an automatic (timer) scan from a requested one.</summary>
    public Func<bool, Task>? ScanAsync { get; set; }

    public bool IsScanning => _running is not null;
    public bool CanScanNow => _running is null;

    /// <summary>Raised when a scan starts or ends (IsScanning / CanScanNow changed).</summary>
    public event Action? StateChanged;

    public Task Request(bool automatic)
    {
        if (_running is not null)
        {
            _pending = true;
            _pendingAutomatic &= automatic;
            return _running;
        }
        _running = RunAsync(automatic);
        return _running;
    }

    private async Task RunAsync(bool automatic)
    {
        StateChanged?.Invoke();
        try
        {
            while (true)
            {
                if (ScanAsync is { } scan) await scan(automatic);
                if (!_pending) break;
                automatic = _pendingAutomatic;
                _pending = false;
                _pendingAutomatic = true;
            }
        }
        finally
        {
            _running = null;
            StateChanged?.Invoke();
        }
    }
}
