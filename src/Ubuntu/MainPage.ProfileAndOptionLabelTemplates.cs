/*
 * Builds, in code rather than markup, the element trees used as item templates: a three-row grid
 * for a profile entry and a single wrapping label for an option. Each element binds to a property
 * of its data context. Some bindings are plain one-way, and others pass through the
 * "LocalizedText" converter taken from application resources. Resources are looked up each time a
 * tree is built, so they must be loaded by then, and a missing key gives null rather than an
 * exception.
 */
using System.ComponentModel;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using HotspotObserver;

namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage : Page, INotifyPropertyChanged
{
    private static UIElement BuildProfileItemTemplate()
    {
        var grid = new Grid
        {
            Padding = new Thickness(4d, 8d, 4d, 8d),
            ColumnSpacing = 10d,
            RowSpacing = 4d
        };
        // Column 0 sizes to the icon, and column 1 takes the rest of the width so its text can
        // wrap. The three auto rows hold the key, the status line and the annotation.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var kindIcon = new FontIcon
        {
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0d, 3d, 0d, 0d)
        };
        // Spanning all three rows keeps every text row aligned to the right of the icon.
        Grid.SetRowSpan(kindIcon, 3);
        kindIcon.SetBinding(FontIcon.GlyphProperty, OneWayTemplateBinding(nameof(ProfileItem.KindGlyph)));
        kindIcon.Style = ResolveTemplateResource("InlineIconStyle") as Style;
        grid.Children.Add(kindIcon);

        var keyText = new TextBlock
        {
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.WrapWholeWords
        };
        Grid.SetColumn(keyText, 1);
        keyText.SetBinding(TextBlock.TextProperty, OneWayTemplateBinding(nameof(ProfileItem.KeyDisplay)));
        grid.Children.Add(keyText);

        var lastSeenText = new TextBlock
        {
            FontSize = 12d,
            Opacity = 0.7
        };
        lastSeenText.SetBinding(TextBlock.TextProperty, LocalizedTemplateBinding("LastSeenDisplay"));

        var importantText = new TextBlock { FontSize = 12d };
        importantText.SetBinding(TextBlock.TextProperty, LocalizedTemplateBinding("ImportantDisplay"));
        importantText.SetBinding(TextBlock.ForegroundProperty, OneWayTemplateBinding(nameof(ProfileItem.ImportantBrush)));
        importantText.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("ImportantVisibility") });

        var ignoredText = new TextBlock { FontSize = 12d };
        ignoredText.SetBinding(TextBlock.TextProperty, LocalizedTemplateBinding("IgnoredDisplay"));
        ignoredText.SetBinding(TextBlock.ForegroundProperty, OneWayTemplateBinding(nameof(ProfileItem.IgnoredBrush)));
        ignoredText.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("IgnoredVisibility") });

        // The last-seen, important and ignored texts share row 1 in that order, and the last two
        // can be hidden on their own.
        var statusPanel = new HorizontalFlowPanel { Spacing = 8d };
        statusPanel.Children.Add(lastSeenText);
        statusPanel.Children.Add(importantText);
        statusPanel.Children.Add(ignoredText);
        Grid.SetRow(statusPanel, 1);
        Grid.SetColumn(statusPanel, 1);
        grid.Children.Add(statusPanel);

        // The annotation is limited to two wrapped lines, so a long note cannot make the entry
        // taller than that.
        var annotationText = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            MaxLines = 2
        };
        Grid.SetRow(annotationText, 2);
        Grid.SetColumn(annotationText, 1);
        annotationText.SetBinding(TextBlock.TextProperty, LocalizedTemplateBinding("AnnotationDisplay"));
        annotationText.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("AnnotationVisibility") });
        grid.Children.Add(annotationText);

        return grid;
    }

    private static UIElement BuildOptionLabelTemplate()
    {
        // Capping the width at 320 makes a long translated label wrap onto more lines instead of
        // growing wider.
        var labelText = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 320d
        };
        labelText.SetBinding(TextBlock.TextProperty, LocalizedTemplateBinding("Label"));
        return labelText;
    }

    /// <summary>
    /// One-way mode lets the element follow later changes to the source. There is no converter, so
    /// the source value goes to the target property as it is.
    /// </summary>
    private static Binding OneWayTemplateBinding(string path)
    {
        return new Binding
        {
            Path = new PropertyPath(path),
            Mode = BindingMode.OneWay
        };
    }

    /// <summary>
    /// The converter is resolved when the binding is created. If the resource is absent, the
    /// binding has no converter.
    /// </summary>
    private static Binding LocalizedTemplateBinding(string path)
    {
        return new Binding
        {
            Path = new PropertyPath(path),
            Converter = ResolveTemplateResource("LocalizedText") as IValueConverter
        };
    }

    /// <summary>
    /// Only the application-level dictionary is searched. An absent key returns null, and callers
    /// turn that into no style or no converter through their `as` casts.
    /// </summary>
    private static object ResolveTemplateResource(string key)
    {
        return Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
    }
}
