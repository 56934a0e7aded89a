/*
 * Points WebKit's default web context at the app's bundled web extension folder and hands the
 * extension the feedback address's host name as its initialization data. The WebKit calls go
 * through P/Invoke on the GLib main loop, and all callers await one shared task.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GLib;
using Microsoft.Web.WebView2.Core;
using Uno.UI.WebView.Skia.X11;
using WebKit;
using Task = System.Threading.Tasks.Task;

namespace HotspotObserver.Ubuntu;

internal static class LinuxFeedbackWebContext
{
    private static Task? _initialization;

    [DllImport("libwebkit2gtk-4.1.so.0", CallingConvention = CallingConvention.Cdecl)]
    private static extern void webkit_web_context_set_web_extensions_directory(
        IntPtr context, [MarshalAs(UnmanagedType.LPUTF8Str)] string directory);

    [DllImport("libwebkit2gtk-4.1.so.0", CallingConvention = CallingConvention.Cdecl)]
    private static extern void webkit_web_context_set_web_extensions_initialization_user_data(
        IntPtr context, IntPtr data);

    /// <summary>
    /// A running or successful task is reused; a faulted or canceled one is replaced, so a failed
    /// setup is retried on the next call.
    /// </summary>
    internal static Task InitializeAsync() => _initialization is { IsFaulted: false, IsCanceled: false }
        ? _initialization
        : _initialization = InitializeCoreAsync();

    private static async Task InitializeCoreAsync()
    {
        var directory = Path.Combine(AppContext.BaseDirectory, "WebExtensions");
        if (!File.Exists(Path.Combine(directory, "libhotspot-feedback.so")))
            throw new FileNotFoundException("The embedded feedback request adapter is missing.");

        // Forces the X11 web view type's static constructor to run before WebKit's default context
        // is read below.
        RuntimeHelpers.RunClassConstructor(typeof(X11NativeWebView).TypeHandle);
        var completion = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        // The idle callback runs on the GLib main loop; returning false removes it so it runs
        // once, and RunContinuationsAsynchronously keeps the awaiting code from continuing inside
        // that callback.
        Idle.Add(() =>
        {
            try
            {
                var context = WebContext.Default;
                using var launchMessage = new Variant(FeedbackView.Address.Host);
                webkit_web_context_set_web_extensions_directory(context.Handle, directory);
                webkit_web_context_set_web_extensions_initialization_user_data(
                    context.Handle, launchMessage.Handle);
                completion.TrySetResult();
            }
            catch (Exception exception) { completion.TrySetException(exception); }
            return false;
        });
        await completion.Task.ConfigureAwait(true);
    }
}
