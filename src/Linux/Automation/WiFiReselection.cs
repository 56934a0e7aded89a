namespace HotspotObserver.Linux;

/// <summary>
/// One candidate network: its access point path, statistics identity, recommendation score,
/// whether it may be joined, and whether joining would need the user.
/// </summary>
internal sealed record WiFiChoice(string ObjectPath, string Key, int Score, bool Connectable, bool RequiresUserAuthorization);

/// <summary>Picks the network to switch to and performs the switch with a way back.</summary>
internal static class WiFiReselection
{
    /// <summary>
    /// The best-scored connectable candidate that needs no user authorization and is not the current
    /// network; while connected it must score higher than the current network. Ties go to the
    /// lower object path, so the choice is stable.
    /// </summary>
    internal static WiFiChoice? Choose(IEnumerable<WiFiChoice> candidates, string? currentKey, int currentScore)
        => candidates
            .Where(c => c.Connectable && !c.RequiresUserAuthorization && c.Key != currentKey
                && (currentKey is null || c.Score > currentScore))
            .OrderByDescending(c => c.Score).ThenBy(c => c.ObjectPath, StringComparer.Ordinal)
            .FirstOrDefault();

    /// <summary>
    /// Runs connect; when it fails or reports false, restore (if any) brings the previous
    /// connection back. The failure is then thrown with the original error inside, and with
    /// restoreFailure appended when the restore did not succeed either.
    /// </summary>
    internal static async Task SwitchAsync(Func<Task<bool>> connect, Func<Task<bool>>? restore, string failure, string restoreFailure)
    {
        Exception? error = null;
        try { if (await connect().ConfigureAwait(false)) return; }
        catch (Exception exception) { error = exception; }
        var restored = true;
        if (restore is not null)
        {
            try { restored = await restore().ConfigureAwait(false); }
            catch (Exception) { restored = false; }
        }
        throw new InvalidOperationException(failure + (restored ? "" : restoreFailure), error);
    }
}
