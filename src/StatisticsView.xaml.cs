/*
 * Builds, in code, the data template for statistic rows: a two-column grid holding a wrapped label
 * and a stretched timeline image, both bound one-way to StatisticRow properties. The template's
 * factory calls the row builder, which creates new controls and attaches the pointer handler each
 * time it runs.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

public sealed partial class StatisticsView : UserControl
{
	private DataTemplate CreateHeatmapTemplate() => Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => BuildStatisticRow());

	private UIElement BuildStatisticRow()
	{
		// If the resource is missing or is not an IValueConverter, both label bindings get a null
		// converter and show Label unconverted.
		var localizedText = Application.Current.Resources.TryGetValue("LocalizedText", out var resource)
			? resource as IValueConverter
			: null;

		var grid = new Grid
		{
			ColumnSpacing = 12,
			Margin = new Thickness(0, 3, 0, 3)
		};
		// The label column is fixed at 120 pixels, and the timeline takes all remaining width.
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Pixel) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		var label = new TextBlock
		{
			TextWrapping = TextWrapping.Wrap,
			VerticalAlignment = VerticalAlignment.Center
		};
		label.SetBinding(TextBlock.TextProperty, new Binding
		{
			Path = new PropertyPath(nameof(StatisticRow.Label)),
			Mode = BindingMode.OneWay,
			Converter = localizedText
		});
		grid.Children.Add(label);

		var timeline = new Image
		{
			Height = 32,
			Stretch = Stretch.Fill
		};
		Grid.SetColumn(timeline, 1);
		timeline.SetBinding(Image.SourceProperty, new Binding
		{
			Path = new PropertyPath(nameof(StatisticRow.TimelineImage)),
			Mode = BindingMode.OneWay
		});
		// The Tag holds the row's TimelineDrawing beside its rendered image.
		timeline.SetBinding(FrameworkElement.TagProperty, new Binding
		{
			Path = new PropertyPath(nameof(StatisticRow.TimelineDrawing)),
			Mode = BindingMode.OneWay
		});
		timeline.PointerMoved += OnTimelinePointerMoved;
		// Screen readers announce the same localized label as the timeline's name.
		timeline.SetBinding(AutomationProperties.NameProperty, new Binding
		{
			Path = new PropertyPath(nameof(StatisticRow.Label)),
			Mode = BindingMode.OneWay,
			Converter = localizedText
		});
		grid.Children.Add(timeline);

		return grid;
	}
}
