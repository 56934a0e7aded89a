// Stand-in for the Uno.UI.WebView.Skia.X11 assembly (Uno's X11 WebView), which no package registry
// serves. It holds only what the app calls: the static setup of X11NativeWebView, which
// LinuxFeedbackWebContext runs so that GTK and its GLib main loop exist before WebKit work is queued
// with GLib.Idle. It does not embed a web view into the Uno window (no native WebView2 provider).
using System.Reflection;

namespace Uno.UI.WebView.Skia.X11;

public sealed class X11NativeWebView
{
    static X11NativeWebView()
    {
        // The served WebkitGtkSharp names WebKitGTK 4.0 (libwebkit2gtk-4.0.so.37); the X11 WebView
        // binds 4.1, as the app's own imports do, so the bindings are pointed at the 4.1 soname.
        var definitions = (System.Collections.IDictionary?)typeof(WebKit.WebView).Assembly.GetType("GLibrary")
            ?.GetField("_libraryDefinitions", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
        foreach (System.Collections.DictionaryEntry entry in definitions ?? new Dictionary<int, string[]>())
            if (entry.Key.ToString() == "Webkit" && entry.Value is string[] { Length: > 1 } names) names[1] = "libwebkit2gtk-4.1.so.0";
        var started = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        var thread = new Thread(() =>
        {
            var arguments = Array.Empty<string>();
            // GTK is initialized on the thread that then runs its main loop.
            if (!Gtk.Application.InitCheck("hotspot-observer", ref arguments))
            {
                started.SetException(new InvalidOperationException("GTK could not open the display."));
                return;
            }
            started.SetResult();
            Gtk.Application.Run();
        }) { IsBackground = true, Name = "GTK main loop" };
        thread.Start();
        started.Task.GetAwaiter().GetResult();
    }
}
