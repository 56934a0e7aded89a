using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using HotspotObserver.Ubuntu.__Resources;

namespace HotspotObserver.Ubuntu;

public sealed partial class GlobalStaticResources
{
    /// <summary>
    /// The checked-in template builders in __Resources/SharedApplicationResources.xaml.cs were
    /// generated under another checkout path (the file id hashes the absolute path), so the
    /// generator output for SharedApplicationResources.xaml does not call them and its
    /// BinaryOptionCheckBoxStyle template is empty. This joins them: their theme lookups use the
    /// application's parse context, and Apply puts the checked-in check box template into the
    /// style (App calls it after InitializeComponent).
    /// </summary>
    internal static class ResourceDictionarySingleton__SharedApplicationResources_4b6e14005295bb02c1084797e8653429
    {
        internal static Uno.UI.Xaml.XamlParseContext GetParseContext() => __ParseContext_;

        internal static void Apply(ResourceDictionary resources)
        {
            // The loaded style is sealed, so an equal style with the checked-in template takes its key
            // at this level and shadows the merged one.
            if (!resources.TryGetValue("BinaryOptionCheckBoxStyle", out var value) || value is not Style style) return;
            var template = Uno.UI.Helpers.MarkupHelper.CreateControlTemplate(null, (owner, settings) =>
                new __SharedApplicationResources_4b6e14005295bb02c1084797e8653429.__ResDicΞ19_StyΞ4_Set_ValΞ0_ConTem().Build(owner, settings));
            var joined = new Style(style.TargetType) { BasedOn = style.BasedOn };
            foreach (var setter in style.Setters.OfType<Setter>())
                joined.Setters.Add(new Setter(setter.Property, setter.Property == Control.TemplateProperty ? template : setter.Value));
            resources["BinaryOptionCheckBoxStyle"] = joined;
        }
    }
}
