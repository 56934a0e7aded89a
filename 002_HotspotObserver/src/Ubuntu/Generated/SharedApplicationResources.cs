using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using HotspotObserver.Ubuntu.__Resources;

namespace HotspotObserver.Ubuntu;

public sealed partial class GlobalStaticResources
{
    /// <summary>
    /// The committed template builders in __Resources/SharedApplicationResources.xaml.cs were
    /// generated under another checkout path (the file id hashes the absolute path), so today's
    /// generator output for SharedApplicationResources.xaml does not call them and its
    /// BinaryOptionCheckBoxStyle template is empty. This joins them: their theme lookups use the
    /// application's parse context, and Apply puts the committed check box template into the
    /// style (MainPage's static constructor calls it, before any option check box is built).
    /// </summary>
    internal static class ResourceDictionarySingleton__SharedApplicationResources_4b6e14005295bb02c1084797e8653429
    {
        internal static Uno.UI.Xaml.XamlParseContext GetParseContext() => __ParseContext_;

        internal static void Apply(ResourceDictionary resources)
        {
            if (!resources.TryGetValue("BinaryOptionCheckBoxStyle", out var value) || value is not Style style) return;
            foreach (var setter in style.Setters.OfType<Setter>().Where(s => s.Property == Control.TemplateProperty))
                setter.Value = Uno.UI.Helpers.MarkupHelper.CreateControlTemplate(null, (owner, settings) =>
                    new __SharedApplicationResources_4b6e14005295bb02c1084797e8653429.__ResDicΞ19_StyΞ4_Set_ValΞ0_ConTem().Build(owner, settings));
        }
    }
}

public sealed partial class MainPage
{
    static MainPage()
    {
        if (Application.Current is { } app)
            GlobalStaticResources.ResourceDictionarySingleton__SharedApplicationResources_4b6e14005295bb02c1084797e8653429.Apply(app.Resources);
    }
}
