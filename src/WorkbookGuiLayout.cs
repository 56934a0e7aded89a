/*
 * Replaces the stack and uniform-grid layouts of ItemsRepeater controls in a visual tree with one
 * non-virtualizing layout that measures and arranges every child. The source layout's settings
 * select one of three cases: a horizontal row, a grid of equal cells or a vertical column. Measure
 * stores the column count and cell size that Arrange then uses, so Arrange relies on a preceding
 * Measure.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace HotspotObserver;

public sealed class WorkbookGuiLayout : NonVirtualizingLayout
{
    private readonly UniformGridLayout? _grid;
    private readonly StackLayout? _stack;
    private double _cellWidth;
    private double _cellHeight;

    internal static void RealizeTemplates(FrameworkElement root)
    {
        for (var i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
        {
            if (VisualTreeHelper.GetChild(root, i) is not FrameworkElement child) continue;
            // Recursion continues into every child, including a repeater just given the new
            // layout, so nested repeaters are converted too.
            if (child is ItemsRepeater { Layout: StackLayout or UniformGridLayout } repeater) repeater.Layout = new WorkbookGuiLayout(repeater.Layout);
            RealizeTemplates(child);
        }
    }

    internal WorkbookGuiLayout(Layout source)
    {
        _grid = source as UniformGridLayout;
        // A null source falls back to a default vertical StackLayout; any other layout type
        // throws.
        _stack = source is null ? new StackLayout() : source as StackLayout;
        if (_grid is null && _stack is null) throw new NotSupportedException(source.GetType().Name);
    }

    /// <summary>
    /// Starts at 1 so an Arrange before any grid Measure never divides by zero.
    /// </summary>
    private int _columns = 1;

    protected override void InitializeForContextCore(NonVirtualizingLayoutContext context) { }
    protected override void UninitializeForContextCore(NonVirtualizingLayoutContext context) { }

    protected override Size MeasureOverride(NonVirtualizingLayoutContext context, Size availableSize)
    {
        // The width is at least 1, so zero or negative space still yields at least one column.
        var w = Math.Max(1, availableSize.Width);
        if (_stack?.Orientation == Orientation.Horizontal)
        {
            double width = 0, height = 0;
            // Children get unlimited width and the full height; the total adds Spacing between
            // each pair, e.g. three 40-wide items with spacing 8 give 136.
            foreach (var item in context.Children) { item.Measure(new(double.PositiveInfinity, availableSize.Height)); width += item.DesiredSize.Width; height = Math.Max(height, item.DesiredSize.Height); }
            return new(width + Math.Max(0, context.Children.Count - 1) * _stack.Spacing, height);
        }
        if (_grid is not null)
        {
            var minWidth = double.IsFinite(_grid.MinItemWidth) && _grid.MinItemWidth > 0 ? _grid.MinItemWidth : w;
            // Columns fit as (w + spacing) / (minWidth + spacing), capped by MaximumRowsOrColumns
            // when it is set (the default -1 means no cap).
            // Example: w 500, min width 150, spacing 10 gives floor(510 / 160) = 3 columns.
            _columns = Math.Max(1, Math.Min(_grid.MaximumRowsOrColumns > 0 ? _grid.MaximumRowsOrColumns : int.MaxValue, (int)Math.Floor((w + _grid.MinColumnSpacing) / (minWidth + _grid.MinColumnSpacing))));
            // The leftover width is shared evenly: w 500, 3 columns and spacing 10 give (500 - 20)
            // / 3 = 160.
            _cellWidth = Math.Max(1, (w - (_columns - 1) * _grid.MinColumnSpacing) / _columns);
            _cellHeight = double.IsFinite(_grid.MinItemHeight) ? Math.Max(0, _grid.MinItemHeight) : 0;
            // Every cell takes the height of the tallest child, never less than MinItemHeight.
            foreach (var item in context.Children) { item.Measure(new(_cellWidth, double.PositiveInfinity)); _cellHeight = Math.Max(_cellHeight, item.DesiredSize.Height); }
            // Rounds up: 7 children in 3 columns give 3 rows, and no children give 0 rows and
            // height 0.
            var rows = (context.Children.Count + _columns - 1) / _columns;
            return new(w, rows * _cellHeight + Math.Max(0, rows - 1) * _grid.MinRowSpacing);
        }
        double height2 = 0;
        foreach (var item in context.Children) { item.Measure(new(w, double.PositiveInfinity)); height2 += item.DesiredSize.Height; }
        return new(w, height2 + Math.Max(0, context.Children.Count - 1) * (_stack?.Spacing ?? 0));
    }

    protected override Size ArrangeOverride(NonVirtualizingLayoutContext context, Size finalSize)
    {
        double offset = 0;
        for (var i = 0; i < context.Children.Count; i++)
        {
            var item = context.Children[i];
            if (_stack?.Orientation == Orientation.Horizontal)
            {
                item.Arrange(new(offset, 0, item.DesiredSize.Width, finalSize.Height));
                offset += item.DesiredSize.Width + _stack.Spacing;
            }
            else if (_grid is not null)
            {
                var column = i % _columns;
                var row = i / _columns;
                // Example: with 3 columns, cells 160 wide and spacing 10, item 4 lands in column
                // 1, row 1, at x 170.
                item.Arrange(new(column * (_cellWidth + _grid.MinColumnSpacing), row * (_cellHeight + _grid.MinRowSpacing), _cellWidth, _cellHeight));
            }
            else
            {
                // Vertical stacking gives each child the full final width and its measured height,
                // with Spacing between children.
                item.Arrange(new(0, offset, finalSize.Width, item.DesiredSize.Height));
                offset += item.DesiredSize.Height + (_stack?.Spacing ?? 0);
            }
        }
        return finalSize;
    }
}
