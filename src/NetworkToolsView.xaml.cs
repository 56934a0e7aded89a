/*
 * Builds a measurement row in code and serves it as a data template: a wrapped label sits above a
 * grid holding a progress bar and a value text. Each row binds Label, Fraction and Value from its
 * item, and passes Label and Value through the application's "LocalizedText" converter.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace HotspotObserver;

public sealed partial class NetworkToolsView : UserControl
{
    /// <summary>
    /// The factory calls BuildMeasurementRow each time the template is instantiated, so every row
    /// gets its own controls and bindings.
    /// </summary>
    private static DataTemplate CreateMeasurementRowTemplate() => global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(null, (_, _) => BuildMeasurementRow());

    private static UIElement BuildMeasurementRow()
    {
        // If the resource is missing or isn't an IValueConverter, the converter stays null and the
        // bindings show raw values.
        var localizedText = Application.Current.Resources.TryGetValue("LocalizedText", out var converter)
            ? converter as IValueConverter
            : null;

        var row = new StackPanel
        {
            Spacing = 4,
            Margin = new Thickness(0, 4, 0, 4),
        };

        var label = new TextBlock { TextWrapping = TextWrapping.Wrap };
        label.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Label"), Converter = localizedText });
        row.Children.Add(label);

        var grid = new Grid { ColumnSpacing = 12 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

        // With Maximum at 100, the bar fills only when Fraction reaches 100, so a Fraction of 0.5
        // shows as half of one percent.
        var bar = new ProgressBar
        {
            Maximum = 100,
            VerticalAlignment = VerticalAlignment.Center,
        };
        bar.SetBinding(ProgressBar.ValueProperty, new Binding { Path = new PropertyPath("Fraction") });
        // Screen readers name the bar with the same converted label text.
        bar.SetBinding(AutomationProperties.NameProperty, new Binding { Path = new PropertyPath("Label"), Converter = localizedText });
        grid.Children.Add(bar);

        var value = new TextBlock();
        // The star column gives the bar whatever width remains after the auto-sized value column.
        Grid.SetColumn(value, 1);
        value.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Value"), Converter = localizedText });
        grid.Children.Add(value);

        row.Children.Add(grid);
        return row;
    }
}
