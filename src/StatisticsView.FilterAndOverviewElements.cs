/*
 * Builds the filter bar and overview section of the statistics view from controls that already
 * exist. Each Initialize method receives one element, makes it reachable from the view, styles or
 * binds it, and hooks up its events. Two things are shared. The enclosing view supplies the name
 * scope that receives each registered name and the weak reference behind every event handler.
 * __that has fields that end up holding most of the elements. The steps a method has always run in
 * the same order: field assignment and name registration first, then handlers, bindings and
 * resources, then SetBaseUri, and CreationComplete last.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;

namespace HotspotObserver
{
    public sealed partial class StatisticsView : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private sealed partial class NamedElementSetup
        {
            /// <summary>
            /// Sets up the kind filter ComboBox. Its Header comes from a one-way binding whose
            /// Source is the LocalizedStrings resource, resolved once when the binding is built.
            /// The path is an indexer key into that object, so the header updates only if that
            /// object reports a change. The ComboBox never writes a value back to it. Selection
            /// changes reach the view through the handler built below.
            /// </summary>
            internal void InitializeKindFilter(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                // Registering the string name is what lets a lookup by that name on the view find
                // this control. The string must match exactly, and each name registered in this
                // file is used only once.
                view.__nameScope.RegisterName("KindFilter", (object)__p1);
                // The field gives code direct access without a name lookup. It is set before the
                // handler is attached, so any event this control raises afterwards finds the field
                // already assigned.
                __that.KindFilter = __p1;
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding((global::Microsoft.UI.Xaml.DependencyProperty)global::Microsoft.UI.Xaml.Controls.ComboBox.HeaderProperty, (global::Microsoft.UI.Xaml.Data.BindingBase)new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S0df6f1cad36c49da]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay});
                // The handler object holds only a weak reference to view, so the ComboBox's event
                // subscription does not keep the view alive after it leaves the visual tree.
                // Invoke forwards to the view only while that reference still resolves.
                global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler SelectionChangedEventHandler1 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)__p1).SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(SelectionChangedEventHandler1);
                // Gives the element the same base URI as the rest of the view, so relative URIs it
                // uses resolve from one place. Every method in this file passes this same value.
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// Sets up the range filter ComboBox the same way as the kind filter. It has its own
            /// header key and its own handler object, distinct from the kind filter's, so the two
            /// selections reach the view along separate paths.
            /// </summary>
            internal void InitializeRangeFilter(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                // The registered name and the field name match, as they do for every named element
                // here.
                view.__nameScope.RegisterName("RangeFilter", (object)__p1);
                __that.RangeFilter = __p1;
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding((global::Microsoft.UI.Xaml.DependencyProperty)global::Microsoft.UI.Xaml.Controls.ComboBox.HeaderProperty, (global::Microsoft.UI.Xaml.Data.BindingBase)new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S6e795d4d3cc21c5c]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay});
                // ComboBox.SelectionChanged fires when SelectedIndex or SelectedItem is changed
                // from code as well as when the user picks an entry. Setting the range
                // programmatically therefore also runs this handler.
                global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler SelectionChangedEventHandler1 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ1_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)__p1).SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(SelectionChangedEventHandler1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// Sets up the item picker. Its three events use the plain EventHandler signature
            /// rather than SelectionChangedEventHandler, so they carry only EventArgs and nothing
            /// about the new selection arrives with the event. Unlike the two ComboBoxes, it gets
            /// no header binding here.
            /// </summary>
            internal void InitializeItemFilter(global::HotspotObserver.StatisticsItemPicker __p1)
            {
                view.__nameScope.RegisterName("ItemFilter", (object)__p1);
                __that.ItemFilter = __p1;
                // Each of the three subscriptions builds a separate handler object over the view's
                // weak reference. Each one covers exactly one picker event.
                global::System.EventHandler EventHandler2 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                __p1.SelectionChanged += new global::System.EventHandler(EventHandler2);
                // Opening the drop-down is reported on its own event, apart from selection. The
                // view can react when the list is shown even if no item is chosen.
                global::System.EventHandler EventHandler3 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_DroDowOpe_DropDownOpened_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                __p1.DropDownOpened += new global::System.EventHandler(EventHandler3);
                // DropDownClosed is hooked as the counterpart to DropDownOpened. It can fire
                // without a SelectionChanged if the list is dismissed without a pick.
                global::System.EventHandler EventHandler4 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_DroDowClo_DropDownClosed_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                __p1.DropDownClosed += new global::System.EventHandler(EventHandler4);
                // The picker is finished only after all three handlers are attached.
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The refresh glyph is stored only in _component_3 and is not registered in the name
            /// scope, so a lookup by name cannot find it. Its appearance comes entirely from the
            /// InlineIconStyle resource, applied as its Style.
            /// </summary>
            internal void InitializeRefreshIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1)
            {
                __that._component_3 = __p1;
                // The style is applied before CreationComplete, so the icon's first layout already
                // uses it.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", false, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The refresh button is neither named nor stored in a field, so its Click handler is
            /// the only connection between it and the view. AutomationProperties.Name gives screen
            /// readers the label they announce. Like the headers, it is bound one way to a
            /// LocalizedStrings key.
            /// </summary>
            internal void InitializeRefreshButton(global::Microsoft.UI.Xaml.Controls.Button __p1)
            {
                // Click is the ButtonBase routed event, raised for pointer, touch and keyboard
                // activation alike, so this one handler covers every input method.
                global::Microsoft.UI.Xaml.RoutedEventHandler RoutedEventHandler1 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ3_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(RoutedEventHandler1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding((global::Microsoft.UI.Xaml.DependencyProperty)global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, (global::Microsoft.UI.Xaml.Data.BindingBase)new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S0e91610117029a62]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay});
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The filter bar panel is only named and stored; it gets no handlers, bindings or
            /// styling here. Its children are set up by their own methods, and this field reaches
            /// the bar as a whole.
            /// </summary>
            internal void InitializeFilterBar(global::HotspotObserver.HorizontalFlowPanel __p1)
            {
                view.__nameScope.RegisterName("FilterBar", (object)__p1);
                __that.FilterBar = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// Sets up the start-date picker, whose header is bound one way to a LocalizedStrings
            /// key. DateChanged supplies OldDate and NewDate as nullable values, so a picker that
            /// is cleared reaches the handler with a null NewDate.
            /// </summary>
            internal void InitializeFromDate(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker __p1)
            {
                view.__nameScope.RegisterName("FromDate", (object)__p1);
                __that.FromDate = __p1;
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding((global::Microsoft.UI.Xaml.DependencyProperty)global::Microsoft.UI.Xaml.Controls.CalendarDatePicker.HeaderProperty, (global::Microsoft.UI.Xaml.Data.BindingBase)new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S58157ae23bd9320b]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay});
                // The start and end pickers each get their own handler type, so changes to the two
                // dates travel separate paths into the view.
                global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.Controls.CalendarDatePicker, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs> TypedEventHandler1 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ3_HorFloPanΞ0_CalDatPic_DatCha_DateChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                ((global::Microsoft.UI.Xaml.Controls.CalendarDatePicker)__p1).DateChanged += new global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.Controls.CalendarDatePicker, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs>(TypedEventHandler1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// Sets up the end-date picker as a mirror of the start-date picker, with a different
            /// header key and a different handler.
            /// </summary>
            internal void InitializeToDate(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker __p1)
            {
                view.__nameScope.RegisterName("ToDate", (object)__p1);
                __that.ToDate = __p1;
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding((global::Microsoft.UI.Xaml.DependencyProperty)global::Microsoft.UI.Xaml.Controls.CalendarDatePicker.HeaderProperty, (global::Microsoft.UI.Xaml.Data.BindingBase)new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sa29fdbce7585e254]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay});
                // DateChanged follows changes to the Date property, so a date set from code
                // reaches this handler just as a date picked in the calendar does.
                global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.Controls.CalendarDatePicker, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs> TypedEventHandler1 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ3_HorFloPanΞ1_CalDatPic_DatCha_DateChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                ((global::Microsoft.UI.Xaml.Controls.CalendarDatePicker)__p1).DateChanged += new global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.Controls.CalendarDatePicker, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs>(TypedEventHandler1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The custom-dates panel is only named and stored, with no handlers or styling of its
            /// own. Changing this one element, for example its Visibility, affects everything
            /// inside it at once.
            /// </summary>
            internal void InitializeCustomDates(global::HotspotObserver.HorizontalFlowPanel __p1)
            {
                view.__nameScope.RegisterName("CustomDates", (object)__p1);
                __that.CustomDates = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// Sets up the refresh status text. Besides being named and stored, it announces
            /// changes to assistive technology.
            /// </summary>
            internal void InitializeRefreshStatus(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("RefreshStatus", (object)__p1);
                __that.RefreshStatus = __p1;
                // With a polite live setting, a change to this TextBlock's content is announced by
                // screen readers once they finish their current speech, rather than interrupting
                // it.
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetLiveSetting((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Automation.Peers.AutomationLiveSetting.Polite);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The summary TextBlock is only named and stored. Nothing here sets its Text, style or
            /// brushes.
            /// </summary>
            internal void InitializeSummary(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("Summary", (object)__p1);
                __that.Summary = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The range caption is stored twice, in _component_4 and in RangeCaption; both fields
            /// refer to the same TextBlock. Its foreground is the secondary text brush.
            /// </summary>
            internal void InitializeRangeCaption(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_4 = __p1;
                view.__nameScope.RegisterName("RangeCaption", (object)__p1);
                __that.RangeCaption = __p1;
                // In this file the flag after the key is true for every brush resource and false
                // for every style and template resource. The same pairing recurs in each
                // ApplyResource call below.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// Sets up the statistics tab bar. Its accessible name is bound one way from
            /// LocalizedStrings, and its SelectionChanged uses the typed form whose sender is the
            /// SelectorBar itself.
            /// </summary>
            internal void InitializeStatisticsTabs(global::Microsoft.UI.Xaml.Controls.SelectorBar __p1)
            {
                view.__nameScope.RegisterName("StatisticsTabs", (object)__p1);
                __that.StatisticsTabs = __p1;
                // The SelectorBar event args carry no item. The active tab is read from the
                // SelectorBar's SelectedItem, which is reachable here through the sender or the
                // StatisticsTabs field.
                global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.Controls.SelectorBar, global::Microsoft.UI.Xaml.Controls.SelectorBarSelectionChangedEventArgs> TypedEventHandler1 = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ8_SelBar_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)view).WeakReference).Invoke;
                ((global::Microsoft.UI.Xaml.Controls.SelectorBar)__p1).SelectionChanged += new global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.Controls.SelectorBar, global::Microsoft.UI.Xaml.Controls.SelectorBarSelectionChangedEventArgs>(TypedEventHandler1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding((global::Microsoft.UI.Xaml.DependencyProperty)global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, (global::Microsoft.UI.Xaml.Data.BindingBase)new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sb59a7027107d1366]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay});
                // The binding and handler are both in place before SetBaseUri and
                // CreationComplete, matching the order used throughout.
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The highlights repeater is held in _component_5 as well as HighlightsChart.
            /// ItemsRepeater has no item visuals of its own, so the HighlightTemplate resource
            /// applied as ItemTemplate decides how each item is drawn. Nothing here sets
            /// ItemsSource.
            /// </summary>
            internal void InitializeHighlightsChart(global::Microsoft.UI.Xaml.Controls.ItemsRepeater __p1)
            {
                __that._component_5 = __p1;
                view.__nameScope.RegisterName("HighlightsChart", (object)__p1);
                __that.HighlightsChart = __p1;
                // The template is applied before CreationComplete, so it is in place by the time
                // items are realized.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplateProperty, "HighlightTemplate", false, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// This is the first of three RefreshHost grids in this file, and all three are set up
            /// alike. Each is only named and stored, with no styling or handlers.
            /// </summary>
            internal void InitializeHighlightsRefreshHost(global::Microsoft.UI.Xaml.Controls.Grid __p1)
            {
                view.__nameScope.RegisterName("HighlightsRefreshHost", (object)__p1);
                __that.HighlightsRefreshHost = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The coverage image is named and stored. No Source is assigned in this method.
            /// </summary>
            internal void InitializeCoverageImage(global::Microsoft.UI.Xaml.Controls.Image __p1)
            {
                view.__nameScope.RegisterName("CoverageImage", (object)__p1);
                __that.CoverageImage = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The coverage percentage TextBlock is named and stored; nothing here sets its text.
            /// </summary>
            internal void InitializeCoveragePercent(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("CoveragePercent", (object)__p1);
                __that.CoveragePercent = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The coverage legend repeater is held in _component_6 and CoverageChart. It sits in
            /// column 1 of its parent Grid and draws each entry with ChartLegendTemplate.
            /// </summary>
            internal void InitializeCoverageChart(global::Microsoft.UI.Xaml.Controls.ItemsRepeater __p1)
            {
                __that._component_6 = __p1;
                view.__nameScope.RegisterName("CoverageChart", (object)__p1);
                __that.CoverageChart = __p1;
                // Grid.Column is an attached property, so it affects layout only when the parent
                // is a Grid. Index 1 is the second column; if the grid has only one column, the
                // element is clamped into the last one.
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                // Like the highlights repeater, this repeater gets a template but no ItemsSource
                // here.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplateProperty, "ChartLegendTemplate", false, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The coverage chart surface Grid is only named and stored.
            /// </summary>
            internal void InitializeCoverageChartSurface(global::Microsoft.UI.Xaml.Controls.Grid __p1)
            {
                view.__nameScope.RegisterName("CoverageChartSurface", (object)__p1);
                __that.CoverageChartSurface = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// This is the coverage chart's RefreshHost, set up the same way as the highlights one.
            /// </summary>
            internal void InitializeCoverageChartRefreshHost(global::Microsoft.UI.Xaml.Controls.Grid __p1)
            {
                view.__nameScope.RegisterName("CoverageChartRefreshHost", (object)__p1);
                __that.CoverageChartRefreshHost = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The count caption is only named and stored, unlike the range caption, which also
            /// gets a secondary foreground brush.
            /// </summary>
            internal void InitializeCountCaption(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("CountCaption", (object)__p1);
                __that.CountCaption = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The count image is held in _component_7 and CountImage. It receives the accent brush
            /// through Tag rather than through a drawing property.
            /// </summary>
            internal void InitializeCountImage(global::Microsoft.UI.Xaml.Controls.Image __p1)
            {
                __that._component_7 = __p1;
                view.__nameScope.RegisterName("CountImage", (object)__p1);
                __that.CountImage = __p1;
                // Tag is an object-typed property, so it accepts the brush as is. An Image paints
                // only its Source, so any visible use of this brush depends on code reading Tag.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, "SystemControlHighlightAccentBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The top-of-scale label is only named and stored.
            /// </summary>
            internal void InitializeCountScaleTop(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("CountScaleTop", (object)__p1);
                __that.CountScaleTop = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The two axis borders are not named, so they are reachable only through _component_8
            /// and _component_9. Both start with the ControlFillColorDefaultBrush background, so
            /// they begin with the same color.
            /// </summary>
            internal void InitializeCountYAxis(global::Microsoft.UI.Xaml.Controls.Border __p1)
            {
                __that._component_8 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "ControlFillColorDefaultBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// Identical to the other axis border apart from the field it is stored in.
            /// </summary>
            internal void InitializeCountXAxis(global::Microsoft.UI.Xaml.Controls.Border __p1)
            {
                __that._component_9 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "ControlFillColorDefaultBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// This is the count chart's RefreshHost, the third grid of this kind and set up like
            /// the other two.
            /// </summary>
            internal void InitializeCountImageRefreshHost(global::Microsoft.UI.Xaml.Controls.Grid __p1)
            {
                view.__nameScope.RegisterName("CountImageRefreshHost", (object)__p1);
                __that.CountImageRefreshHost = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The count surface Grid is not named and is held only in _component_10. Its only
            /// setting is a background brush.
            /// </summary>
            internal void InitializeCountSurface(global::Microsoft.UI.Xaml.Controls.Grid __p1)
            {
                __that._component_10 = __p1;
                // Setting Panel.Background on the Grid with a non-null brush also makes its whole
                // area hit-testable, not only the parts covered by children.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, "ControlFillColorSecondaryBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The three axis labels (start, middle and end) are set up identically; only the
            /// registered name and the field differ.
            /// </summary>
            internal void InitializeCountAxisStart(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("CountAxisStart", (object)__p1);
                __that.CountAxisStart = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// This is the middle axis label, the same as the start label apart from its name and
            /// field.
            /// </summary>
            internal void InitializeCountAxisMiddle(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("CountAxisMiddle", (object)__p1);
                __that.CountAxisMiddle = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// This is the end axis label, the same as the other two apart from its name and field.
            /// </summary>
            internal void InitializeCountAxisEnd(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("CountAxisEnd", (object)__p1);
                __that.CountAxisEnd = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The count footnote is not named and is held only in _component_11. It is the only
            /// element in this file whose Text, rather than a header or accessible name, is bound
            /// to a LocalizedStrings key.
            /// </summary>
            internal void InitializeCountFootnote(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_11 = __p1;
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding((global::Microsoft.UI.Xaml.DependencyProperty)global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (global::Microsoft.UI.Xaml.Data.BindingBase)new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S2898984077482e02]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay});
                // The binding sets Text and this resource sets Foreground, so the two target
                // different properties and do not overwrite each other.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }

            /// <summary>
            /// The comparison hint is the second polite live region in this file, after the refresh
            /// status. Its text changes are announced in the same way.
            /// </summary>
            internal void InitializeComparisonHint(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                view.__nameScope.RegisterName("ComparisonHint", (object)__p1);
                __that.ComparisonHint = __p1;
                // Polite rather than assertive: an update waits for the screen reader to finish
                // speaking instead of cutting it off.
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetLiveSetting((global::Microsoft.UI.Xaml.DependencyObject)__p1, global::Microsoft.UI.Xaml.Automation.Peers.AutomationLiveSetting.Polite);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
            }
        }
    }
}
