using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace HotspotObserver;

/// <summary>
/// Lays children out left to right and wraps to a new line when the next child no longer fits;
/// Spacing is used both between items and between lines.
/// </summary>
public partial class HorizontalFlowPanel : Panel
{
    public static readonly DependencyProperty SpacingProperty = DependencyProperty.Register(
        nameof(Spacing), typeof(double), typeof(HorizontalFlowPanel),
        new PropertyMetadata(0d, (d, _) => ((HorizontalFlowPanel)d).InvalidateMeasure()));

    public double Spacing
    {
        get => (double)GetValue(SpacingProperty);
        set => SetValue(SpacingProperty, value);
    }

    /// <summary>
    /// Measures each child at the full available width, so a single child can still be as wide as
    /// the panel.
    /// </summary>
    protected override Size MeasureOverride(Size availableSize)
    {
        double x = 0, y = 0, lineHeight = 0, width = 0;
        foreach (var child in Children)
        {
            child.Measure(new Size(availableSize.Width, double.PositiveInfinity));
            var size = child.DesiredSize;
            // A child with no size takes no spacing and never starts a line, so collapsed children
            // leave no gaps.
            if (size.Width == 0 && size.Height == 0) continue;
            // The first child of a line stays on it even when it is wider than the panel; only a
            // non-empty line wraps.
            if (x > 0 && x + size.Width > availableSize.Width)
            {
                y += lineHeight + Spacing;
                x = 0;
                lineHeight = 0;
            }
            x += size.Width + Spacing;
            // Drops the trailing spacing: two children 100 wide with Spacing 8 give x = 216 and
            // width 208.
            width = Math.Max(width, x - Spacing);
            lineHeight = Math.Max(lineHeight, size.Height);
        }
        return new Size(width, y + lineHeight);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        double x = 0, y = 0, lineHeight = 0;
        foreach (var child in Children)
        {
            var size = child.DesiredSize;
            if (size.Width == 0 && size.Height == 0)
            {
                // Collapsed children get an empty rect at the origin, so they do not keep an
                // earlier position.
                child.Arrange(new Rect(0, 0, 0, 0));
                continue;
            }
            if (x > 0 && x + size.Width > finalSize.Width)
            {
                y += lineHeight + Spacing;
                x = 0;
                lineHeight = 0;
            }
            // A child wider than the panel is cut to the panel width.
            child.Arrange(new Rect(x, y, Math.Min(size.Width, finalSize.Width), size.Height));
            x += size.Width + Spacing;
            lineHeight = Math.Max(lineHeight, size.Height);
        }
        return finalSize;
    }
}
