/*
 * Lets the X11 web view assembly find WebKit, libsoup and GDK when it asks for unversioned library
 * names by loading the versioned .so.0 files instead; other requests stay unresolved.
 */
using System.Runtime.InteropServices;
using System.Runtime.Loader;

namespace HotspotObserver.Ubuntu;

internal static class LinuxWebViewLibraries
{
    internal static void Initialize()
    {
        AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) =>
        {
            if (assembly.GetName().Name != "Uno.UI.WebView.Skia.X11") return IntPtr.Zero;
            var fileName = name switch { "libwebkit2gtk-4.1.so" => "libwebkit2gtk-4.1.so.0", "libsoup-3.0.so" => "libsoup-3.0.so.0", "libgdk-3.so" => "libgdk-3.so.0", _ => null };
            return fileName is null || !NativeLibrary.TryLoad(fileName, out var library) ? IntPtr.Zero : library;
        };
    }
}
