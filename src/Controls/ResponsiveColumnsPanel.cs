using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace HotspotObserver;

/// <summary>
/// Places children in equal-width columns, as many as fit at MinColumnWidth up to MaxColumns,
/// filling rows left to right; a narrow panel falls back to one column.
/// </summary>
public partial class ResponsiveColumnsPanel : Panel
{
    private double _minColumnWidth = 240;
    private int _maxColumns = 2;
    private double _spacing;
    private bool _constrainToAvailableHeight;

    public double MinColumnWidth { get => _minColumnWidth; set { _minColumnWidth = value; InvalidateMeasure(); } }
    public int MaxColumns { get => _maxColumns; set { _maxColumns = value; InvalidateMeasure(); } }
    public double Spacing { get => _spacing; set { _spacing = value; InvalidateMeasure(); } }

    /// <summary>
    /// When set, the rows share the available height instead of growing with their content, so
    /// a list inside a cell scrolls within the panel.
    /// </summary>
    public bool ConstrainToAvailableHeight { get => _constrainToAvailableHeight; set { _constrainToAvailableHeight = value; InvalidateMeasure(); } }

    private int ColumnCount(double width)
    {
        // Each column needs MinColumnWidth plus one gap, except that the last column has no gap.
        // For example, width 500, Spacing 20 and MinColumnWidth 240 give floor(520 / 260) = 2.
        // Unbounded width or a MinColumnWidth of zero or less asks for MaxColumns.
        var count = double.IsInfinity(width) || MinColumnWidth <= 0
            ? MaxColumns
            : (int)Math.Floor((width + Spacing) / (MinColumnWidth + Spacing));
        // There are never more columns than children and always at least one, even when MaxColumns
        // is below 1.
        return Math.Clamp(Math.Min(count, Math.Max(1, Children.Count)), 1, Math.Max(1, MaxColumns));
    }

    /// <summary>
    /// Width 500, two columns and Spacing 20 give (500 - 20) / 2 = 240 per column.
    /// </summary>
    private double ColumnWidth(double width, int columns) =>
        double.IsInfinity(width) ? double.PositiveInfinity : Math.Max(0, (width - Spacing * (columns - 1)) / columns);

    /// <summary>
    /// Rows share the height equally only when constrained and the height is finite; otherwise rows
    /// are unbounded.
    /// </summary>
    private double RowLimit(double height, int rows) =>
        ConstrainToAvailableHeight && !double.IsInfinity(height) ? Math.Max(0, (height - Spacing * (rows - 1)) / rows) : double.PositiveInfinity;

    protected override Size MeasureOverride(Size availableSize)
    {
        var columns = ColumnCount(availableSize.Width);
        // Rounds up, and an empty panel still counts one row, so RowLimit never divides by zero.
        var rows = Math.Max(1, (Children.Count + columns - 1) / columns);
        var columnWidth = ColumnWidth(availableSize.Width, columns);
        var rowLimit = RowLimit(availableSize.Height, rows);
        double height = 0, widest = 0;
        for (var row = 0; row < rows; row++)
        {
            double rowHeight = 0;
            for (var column = 0; column < columns && row * columns + column < Children.Count; column++)
            {
                var child = Children[row * columns + column];
                child.Measure(new Size(columnWidth, rowLimit));
                rowHeight = Math.Max(rowHeight, child.DesiredSize.Height);
                widest = Math.Max(widest, child.DesiredSize.Width);
            }
            // Spacing goes before every row except the first.
            height += rowHeight + (row > 0 ? Spacing : 0);
        }
        // With unbounded width the panel sizes to its widest child in every column; otherwise it
        // takes the whole available width.
        var width = double.IsInfinity(columnWidth) ? widest * columns + Spacing * (columns - 1) : availableSize.Width;
        // When constrained, the panel reports the whole available height, so its rows fill it.
        return new Size(width, ConstrainToAvailableHeight && !double.IsInfinity(availableSize.Height) ? availableSize.Height : height);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        var columns = ColumnCount(finalSize.Width);
        var rows = Math.Max(1, (Children.Count + columns - 1) / columns);
        var columnWidth = ColumnWidth(finalSize.Width, columns);
        var rowLimit = RowLimit(finalSize.Height, rows);
        double y = 0;
        for (var row = 0; row < rows; row++)
        {
            double rowHeight = 0;
            for (var column = 0; column < columns && row * columns + column < Children.Count; column++)
                rowHeight = Math.Max(rowHeight, Children[row * columns + column].DesiredSize.Height);
            // Constrained rows all get the same share, even when their content is shorter.
            if (!double.IsInfinity(rowLimit)) rowHeight = rowLimit;
            for (var column = 0; column < columns && row * columns + column < Children.Count; column++)
                Children[row * columns + column].Arrange(new Rect(column * (columnWidth + Spacing), y, columnWidth, rowHeight));
            // The spacing after the last row is never used, because nothing is placed below it.
            y += rowHeight + Spacing;
        }
        return finalSize;
    }
}
