using System.Text;
using HotspotObserver.Linux;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// UI-check mode ("--ui-check DIR"): builds the real page in the window with a workspace of its
/// own under DIR, goes through every tab, a scan, the activity log, Export and the update hooks,
/// and writes what it found to DIR/ui-check.txt. A failed check, or a failure the page reported
/// (_uiCheckFailure), throws; App then writes error.txt and exits 1.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>
    /// Check appends an ok/FAIL line. On a failure it first writes the report so far, then throws
    /// with the "UI check failed" prefix that the outer catch recognises.
    /// </summary>
    internal static async Task RunUiChecksAsync(Window window, string directory)
    {
        Directory.CreateDirectory(directory);
        var report = new StringBuilder();
        void Check(bool passed, string what)
        {
            report.AppendLine((passed ? "ok   " : "FAIL ") + what);
            if (!passed)
            {
                File.WriteAllText(Path.Combine(directory, "ui-check.txt"), report.ToString());
                throw new InvalidOperationException("UI check failed: " + what);
            }
        }

        // The workspace file lives under DIR, so the check starts from, and writes to, its own
        // data only.
        var workspace = new ObservationWorkspace(Path.Combine(directory, "workspace", "ubuntu-observations.json"));
        await workspace.LoadAsync();
        var page = new MainPage(window, workspace, natureLifeActive: false);
        window.Content = page;
        try
        {
            // WaitAsync throws a TimeoutException after 60 s. The outer catch records it as a FAIL
            // line.
            await page._uiInitialized.Task.WaitAsync(TimeSpan.FromSeconds(60));
            Check(page.IsLoaded && page.XamlRoot is not null && page.ActualWidth > 0, $"page shown in the window ({page.ActualWidth:0}x{page.ActualHeight:0})");
            // Every registered view must have exactly one tab in the strip.
            Check(page.MainTabs.TabItems.Count == page._views.Count, $"{page.MainTabs.TabItems.Count} tabs in the tab strip");

            foreach (var (name, tab) in page._views.ToArray())
            {
                // Setting SelectedItem raises OnMainTabSelectionChanged. Settle then gives the
                // content time to load and measure.
                page.MainTabs.SelectedItem = tab;
                await Settle();
                var content = page._tabContent.Views[(TabViewItem)tab];
                Check(page._selected == name && content.IsLoaded && content.ActualHeight > 0, $"tab {name} shows its content ({content.GetType().Name})");
            }

            page.Navigate("hotspots");
            await page._scans.Request(false);
            await Settle();
            report.AppendLine($"     scan: {workspace.Visible.Count} visible, {page._displayedOnline.Count} rows shown"
                + (page._adapterAvailabilityPanel?.Text is { Length: > 0 } status ? ", status: " + status.Replace('\n', ' ') : ""));
            foreach (var row in page._displayedOnline) report.AppendLine($"       {row.Kind} {row.Name} {row.Address} {row.SignalDisplay}");
            // The expected count leaves out skipped items, just as RefreshVisibleAsync does.
            Check(page._displayedOnline.Count == workspace.Visible.Count(item => !workspace.ShouldSkip(item.Name, item.Address)), "Visible Hotspots lists every visible network and device");

            // Saves are pointed into DIR for the export. The finally block resets this so later
            // saves go back to normal.
            DataTransferActions.SaveTarget = name => Path.Combine(directory, name);
            try
            {
                await page.ExportTableAsync(page._visibleTransferActions);
                var exported = Path.Combine(directory, "visible-hotspots.tsv");
                // One extra line for the header row: 7 rows shown means 8 lines in the file.
                Check(File.Exists(exported) && File.ReadAllLines(exported).Length == page._displayedOnline.Count + 1, "Export writes the shown rows");
            }
            finally { DataTransferActions.SaveTarget = null; }

            page.Navigate("activitylog");
            await Settle();
            await page.RefreshViewAsync();
            Check(page._desktopEvents.Count > 0, $"Activity Log lists entries ({page._desktopEvents.Count} of {workspace.History.Count})");
            page.ActivityLogGroupingTabs.SelectedIndex = 2;
            await Settle();
            await page.RefreshViewAsync();
            report.AppendLine($"     activity log groups by device: {page._desktopGroups.Count - 1}");

            // The update site is outside the page: its answer (or failure) is reported, not judged.
            if (page.CheckUpdateForCheckAsync is { } checkUpdate)
            {
                try { await checkUpdate(); }
                catch (Exception error) when (error is not OperationCanceledException) { page._aboutUpdateStatus = error.Message; }
                report.AppendLine("     update check: " + page.AboutUpdateStatus);
            }
            if (page.LaunchUpdateForCheckAsync is { } launch && page._readyUpdatePath is not null)
                report.AppendLine("     update launch: " + await launch(CancellationToken.None));

            if (page._uiCheckFailure is { } failure)
            {
                report.AppendLine("FAIL the page reported: " + failure.Message);
                File.WriteAllText(Path.Combine(directory, "ui-check.txt"), report.ToString());
                throw new InvalidOperationException("UI check failed: the page reported an error.", failure);
            }
            File.WriteAllText(Path.Combine(directory, "ui-check.txt"), report.ToString());
        }
        catch (Exception error) when (!error.Message.StartsWith("UI check failed", StringComparison.Ordinal))
        {
            report.AppendLine("FAIL " + error.Message);
            File.WriteAllText(Path.Combine(directory, "ui-check.txt"), report.ToString());
            throw;
        }
        finally
        {
            // Shutdown runs whether the checks pass or fail.
            page.Shutdown();
        }
    }

    /// <summary>Lets layout and pending UI work run.</summary>
    private static async Task Settle()
    {
        // Five waits of 100 ms give about half a second for layout and queued UI work.
        for (var i = 0; i < 5; i++) await Task.Delay(100);
    }
}
