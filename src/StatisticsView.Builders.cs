/*
 * Sets up parts of a statistics view and turns its data into export tables. ComponentBuilder and
 * ContentBuilder each take one element, give it the same treatment and finish by calling
 * CreationComplete. That treatment can include a style, a theme brush, a grid column, a scroll
 * policy or a one-way text binding to the LocalizedStrings resource, always followed by the base
 * URI. SelectionMatch and ExportBuilder both read a shared StatisticsProjection to compare row
 * keys with its selected key. ExportBuilder also uses the StatisticsRequest to build rows and
 * appends each finished ExportTable, with any chart images, to its tables list. All of their
 * public fields must be assigned before any method is called.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace HotspotObserver;

public sealed partial class StatisticsView : UserControl
{
    private sealed partial class ComponentBuilder
    {
        /// <summary>
        /// Target for the _component_ fields that the Initialize methods fill in; it must be set
        /// before any of them runs, or the first store throws a NullReferenceException.
        /// </summary>
        public StatisticsView __that;
        public StatisticsView owner;
        public ComponentBuilder()
        {
        }

        /// <summary>
        /// Stores the icon in _component_0, then applies the style under key "PageHeadingIconStyle"
        /// as a plain resource lookup, not a theme-tracked one, because isThemeResourceExtension is
        /// false.
        /// </summary>
        internal void InitializeHeadingIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1)
        {
            __that._component_0 = __p1;
            
                    // Resource CustomResource
            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "PageHeadingIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            // CreationComplete comes after the style and base URI in this method and in every
            // other Initialize method here, so each element is only completed once all of its
            // properties are set.
            __p1.CreationComplete();
        }

        /// <summary>
        /// Unlike the icon and title, the background is applied with isThemeResourceExtension true,
        /// which is the ThemeResource form of lookup for the brush key
        /// "ControlFillColorSecondaryBrush".
        /// </summary>
        internal void InitializeHeaderBorder(global::Microsoft.UI.Xaml.Controls.Border __p1)
        {
            __that._component_1 = __p1;
            
                    // ThemeResource BackgroundProperty
            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "ControlFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// The title goes into column 1 of its parent Grid and gets a named style. Its Text is then
        /// bound rather than set, so the shown string comes from the LocalizedStrings resource.
        /// </summary>
        internal void InitializeTitle(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __that._component_2 = __p1;
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
            
                    // Resource CustomResource
            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "PageTitleTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ );
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    // The square brackets make this an indexer path: the binding reads the
                    // LocalizedStrings object at that key. OneWay lets the text follow change
                    // notifications from that source but never write back to it.
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[Sa656107e99c71dea]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }
    }

    /// <summary>
    /// Decides whether a StatisticRow is the selected one; data must be assigned first, since
    /// IsSelected reads data.SelectedKey on every call.
    /// </summary>
    private sealed class SelectionMatch
    {
        public StatisticsProjection data;
        public SelectionMatch()
        {
        }

        /// <summary>
        /// Compares with ==, so a row matches only when its Key equals the projection's SelectedKey
        /// under that operator for the key type.
        /// </summary>
        internal bool IsSelected(StatisticRow row)
        {
            return row.Key == data.SelectedKey;
        }
    }

    private sealed partial class ContentBuilder
    {
        /// <summary>
        /// Binds the text one-way to an indexer key on LocalizedStrings, in the same way as
        /// InitializeTitle but with no style and no grid column. The other InitializeLocalizedText
        /// methods differ from this one only in the key.
        /// </summary>
        internal void InitializeLocalizedText1(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S5008e7fbe518e5d0]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText2(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S4403a8fd90a549a7]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText3(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S72dde4388e1cf234]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText4(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[Saeef3458df91e4ed]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText5(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S1afd6671fc687a95]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// Only the base URI is set here; the row Grid gets no column or style in this method.
        /// </summary>
        internal void InitializeRowGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// No SetColumn call, so this text stays in column 0 by default. The next four texts take
        /// columns 1 to 4 and InitializeRowColumnGrid takes column 5, giving six columns per row.
        /// </summary>
        internal void InitializeRowText0(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeRowText1(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeRowText2(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeRowText3(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 3);
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeRowText4(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 4);
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// Like InitializeDetailText2 below, this places nothing in a column, so both detail texts
        /// sit in column 0 of whatever Grid holds them.
        /// </summary>
        internal void InitializeDetailText1(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeDetailText2(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// Places this inner Grid in column 5, the last slot after the four row texts in columns 1
        /// to 4.
        /// </summary>
        internal void InitializeRowColumnGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1)
        {
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 5);
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeItemGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText6(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S318fb174f5eb09a3]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// The three panel methods only set the base URI before completion; their layout properties
        /// are not touched here.
        /// </summary>
        internal void InitializePanel1(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);

            __p1.CreationComplete();
        }

        internal void InitializePanel2(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText7(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[Sa757b228061803e1]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializePanel3(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
        {
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText8(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S565059cfced99970]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText9(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S7e34a49effc3834f]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText10(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S28285f444dbb4929]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeLocalizedText11(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
        {
            __p1.SetBinding
            (
                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                new global::Microsoft.UI.Xaml.Data.Binding
                {
                    Path = new global::Microsoft.UI.Xaml.PropertyPath("[S0c325f4454d0c605]"),
                    Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
                }
            );
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// Disabling horizontal scrolling limits the content width to the viewport, so text wraps
        /// or clips instead of scrolling sideways. Auto shows the vertical bar only when the
        /// content is taller than the viewer.
        /// </summary>
        internal void InitializeScrollViewer(global::Microsoft.UI.Xaml.Controls.ScrollViewer __p1)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetHorizontalScrollBarVisibility(__p1, global::Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Disabled);
            global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollBarVisibility(__p1, global::Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Auto);
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        internal void InitializeRootGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1)
        {
            
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }

        /// <summary>
        /// Leaves the control untouched; InitializeContent below is the one that sets the base URI
        /// and completes the UserControl.
        /// </summary>
        internal void InitializeUserControl(global::Microsoft.UI.Xaml.Controls.UserControl __p1)
        {
        }

        internal void InitializeContent(global::Microsoft.UI.Xaml.Controls.UserControl __p1)
        {
            
            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
            __p1.CreationComplete();
        }
    }

    /// <summary>
    /// Builds the export tables from request, data and tables, which must all be set beforehand.
    /// Each Add method appends exactly one ExportTable to tables, in call order.
    /// </summary>
    private sealed class ExportBuilder
    {
        public StatisticsRequest request;
        public List<ExportTable> tables;
        public StatisticsProjection data;
        public ExportBuilder()
        {
        }

        /// <summary>
        /// Appends a table with columns Item, Value and Details, holding one line per row. With a
        /// shared drawing, exactly one image at index 0 is encoded for the whole table. Without
        /// one, each row with a drawing gets its own image, encoded one after another because of
        /// the await inside the loop.
        /// </summary>
        internal async Task AddTableAsync(string name, StatisticsRowData[] rows, bool bars = false, StatisticsDrawing shared = null)
        {
            var images = new List<ExportImage>();
            // Example caption: name "Week" with rows A (detail "x") and B (detail "y") gives "Week
            // · A: x · B: y".
            if (shared is not null) images.Add(await EncodeChartAsync(0, name + " · " + string.Join(" · ", rows.Select(row => row.Label + ": " + row.Detail)), shared));
            for (var i = 0; i < rows.Length; i++)
            {
                var row = rows[i];
                // With bars set, the row's stored Drawing is ignored. A timeline is built instead
                // from one segment made of row.Key, 0, row.Width, 1 and row.Detail, sized to
                // row.DrawingWidth when it is above zero, otherwise to request.Width.
                var drawing = bars ? StatisticsDrawing.Timeline(new[] { new StatisticsSegmentData(row.Key, 0, row.Width, 1, row.Detail) }, row.DrawingWidth > 0 ? row.DrawingWidth : request.Width, request.Accent, request.RasterizationScale) : row.Drawing;
                // The index passed is the row position i, not the count of images so far. With
                // three rows where row 1 has no drawing, the images get indices 0 and 2.
                if (shared is null && drawing is not null) images.Add(await EncodeChartAsync(i, row.Label + " · " + row.Detail, drawing));
            }
            // RowColors is filled only when a shared drawing exists, one color per row in row
            // order; otherwise it is an empty array. An empty rows array gives a table with a
            // header and no lines.
            tables.Add(new ExportTable(name, new[] { "Item", "Value", "Details" }, rows.Select(row => new[] { row.Label, row.Value, row.Detail }).ToArray()) { Images = images.ToArray(), RowColors = shared is null ? System.Array.Empty<string>() : rows.Select(row => row.Color).ToArray() });
        }

        /// <summary>
        /// Flattens every row's Segments into lines of label and segment detail. A row with two
        /// segments gives two lines with the same label, and a row with none adds nothing, so the
        /// line count equals the total number of segments.
        /// </summary>
        internal void AddDetailTable(string name, StatisticsRowData[] rows)
        {
            tables.Add(new ExportTable(name, new[] { "Item", "Recorded detail" }, rows.SelectMany(row => row.Segments.Select(segment => new[] { row.Label, segment.Detail })).ToArray()));
        }

        /// <summary>
        /// Returns the label followed by 24 cells for hours 0 to 23, read from WeekdayHours at day
        /// * 24 + hour. Day 2, hour 5 reads index 53. A cell is empty when TimeDistribution is null
        /// or the hour's AverageVisible is null. Otherwise it is written in the "R" round-trip
        /// format with the invariant culture, so the output does not depend on the machine's
        /// locale.
        /// </summary>
        internal string[] WeekdayRow(StatisticsRowData row, int day)
        {
            return new[] { row.Label }.Concat(Enumerable.Range(0, 24).Select(hour => data.TimeDistribution?.WeekdayHours[day * 24 + hour].AverageVisible?.ToString("R", System.Globalization.CultureInfo.InvariantCulture) ?? "")).ToArray();
        }

        /// <summary>
        /// Writes one line per bin. ItemMinutes and MonitoringMinutes are always written, and
        /// AverageVisible is written only when it has a value, otherwise an empty cell.
        /// NumericColumns lists zero-based indexes 1 to 3, which marks every column except the
        /// Bucket label as numeric.
        /// </summary>
        internal void AddDistributionTable(string name, TimeDistributionBin[] bins)
        {
            tables.Add(new ExportTable(name, new[] { "Bucket", "Presence item-minutes", "Monitored minutes", "Average visible items" }, bins.Select(bin => new[] { bin.Label, bin.ItemMinutes.ToString("R", System.Globalization.CultureInfo.InvariantCulture), bin.MonitoringMinutes.ToString("R", System.Globalization.CultureInfo.InvariantCulture), bin.AverageVisible?.ToString("R", System.Globalization.CultureInfo.InvariantCulture) ?? "" }).ToArray()) { NumericColumns = new[] { 1, 2, 3 } });
        }

        /// <summary>
        /// Turns figure points back into data: a one-based figure number (index 0 gives "1"), a
        /// time and a count. X maps linearly across request.From to request.To over request.Width:
        /// X 250 with Width 500 over a ten-hour range gives From plus five hours, written in "O"
        /// round-trip format. The count is Round((172 - Y) * Max(1, MaximumCount) / 164). With
        /// MaximumCount 20 and Y 90, 82 * 20 / 164 is 10, and Y 172 gives 0. Select is deferred, so
        /// request and data are read when the caller enumerates, not when this method is called.
        /// </summary>
        internal IEnumerable<string[]> FigureRows(StatisticsPoint[] figure, int index)
        {
            return figure.Select(point => new[] { (index + 1).ToString(System.Globalization.CultureInfo.InvariantCulture), request.From.AddTicks((long)((request.To - request.From).Ticks * point.X / request.Width)).ToString("O"), System.Math.Round((172 - point.Y) * System.Math.Max(1, data.MaximumCount) / 164).ToString(System.Globalization.CultureInfo.InvariantCulture) });
        }

        /// <summary>
        /// Makes the same key comparison as SelectionMatch.IsSelected, but for StatisticsRowData
        /// and against this builder's own data field.
        /// </summary>
        internal bool IsSelected(StatisticsRowData row)
        {
            return row.Key == data.SelectedKey;
        }
    }
}
