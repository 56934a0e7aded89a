using HotspotObserver.Linux;
using Uno.UI.Hosting;

namespace HotspotObserver.Ubuntu;

internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        // The update helper and the probe run before any window or instance lock.
        if (args.Length > 0 && args[0] == "--install-update")
        {
            LinuxUpdateService.RunInstallerAsync(args).GetAwaiter().GetResult();
            return Environment.ExitCode;
        }
        if (args.Contains("--probe"))
        {
            LinuxProbe.RunAsync().GetAwaiter().GetResult();
            return Environment.ExitCode;
        }
        var uiCheckDirectory = LinuxLaunchOptions.IsUiCheck(args) ? LinuxLaunchOptions.UiCheckDirectory(args) : null;
        // The lock stream stays open for the life of the process; null means another instance
        // runs and was asked to show its window.
        var instance = uiCheckDirectory is null ? LinuxSingleInstance.AcquireAsync().GetAwaiter().GetResult() : null;
        if (uiCheckDirectory is null && instance is null) return 0;
        LinuxWebViewLibraries.Initialize();
        UnoPlatformHostBuilder.Create()
            .App(() => new App(uiCheckDirectory))
            // Skia draws on the CPU: with Uno's OpenGL context and its retained framebuffer, a tab switch made from
            // a click inside a page, or a selection made after a refresh, stayed off screen until the next change.
            .GraphicsBackend(Uno.UI.Composition.Skia.SkiaBackend.CreateGraphicsProvider(Uno.UI.Composition.Drawing.GraphicsContextKind.Software))
            .FontProvider(Uno.UI.Composition.Skia.SkiaBackend.CreateFontProvider())
            .ImageEncoderDecoder(Uno.UI.Composition.Skia.SkiaBackend.CreateImageDecoder())
            .GeometryFactory(Uno.UI.Composition.Skia.SkiaBackend.CreateGeometryFactory())
            .UseX11()
            .Build()
            .Run();
        GC.KeepAlive(instance);
        return Environment.ExitCode;
    }
}
