/*
 * Sets up the controls of a settings page's timing and logging options, one method per element:
 * each receives an already-built control, attaches its layout and bindings, stamps it with the
 * page's base URI and then calls CreationComplete as the final step. Text blocks are put in grid
 * column 1 and show a localized string through a one-way indexer binding on the resolved
 * "LocalizedStrings" resource. Combo boxes bind their item list, and two-way their selected value,
 * to named properties on their inherited data context. Grids and panels get only the base URI and
 * the completion call. The only state the methods share is the page's base URI field and the
 * GlobalStaticResources parse context.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
    {
        private sealed partial class OptionsLayoutSetup
        {
            /// <summary>
            /// Prepares the first timing note's text block. Its text binding sets Source
            /// explicitly, so the element's DataContext plays no part in it. The bracketed path is
            /// indexer syntax, read as source[key] on whatever object the resource lookup returns.
            /// OneWay means the text block only reads that entry and never writes back.
            /// </summary>
            internal void ApplyTimingNote1Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                // Column indexes start at zero, so 1 is the second column. If the parent grid
                // defines only one column, the grid places the element in its last column. If the
                // parent is not a grid, this attached value has no effect.
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S15da1af3ff704f8c]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				// SetBaseUri gives the element the page's base address for resolving relative
				// URIs. CreationComplete comes after every binding and attached property has been
				// set on the element, so nothing is added to it once creation is marked finished.
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// The first note's heading grid gets no layout values or bindings here, only the base
            /// URI and completion.
            /// </summary>
            internal void ApplyTimingNote1HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Outer stack panel of the first note; the same two closing steps as the heading grid.
            /// </summary>
            internal void ApplyTimingNote1Panel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Same steps as the first note's label but with its own resource key. The
            /// LocalizedStrings resource is looked up again on this call rather than taken from an
            /// earlier one.
            /// </summary>
            internal void ApplyTimingNote2Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S9b7123eec00398cd]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the second note; base URI and completion only.
            /// </summary>
            internal void ApplyTimingNote2HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Stack panel holding the second note.
            /// </summary>
            internal void ApplyTimingNote2Panel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading text for the timing modes group. It is placed in column 1 and bound one-way
            /// to its own localized key, like the note labels.
            /// </summary>
            internal void ApplyTimingModesLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S82d8473879374e4c]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the timing modes group; no bindings of its own.
            /// </summary>
            internal void ApplyTimingModesHeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// First entry of the timing modes list. A ComboBoxItem is a ContentControl, so the
            /// localized string is bound to Content instead of Text, and the item displays that
            /// string. No value is attached to the item here, so its displayed text is the only
            /// data it carries from this method.
            /// </summary>
            internal void ApplyTimingMode1Item(global::Microsoft.UI.Xaml.Controls.ComboBoxItem __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S216c4bf78c12a41b]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Second timing mode entry: same Content binding with a different resource key.
            /// </summary>
            internal void ApplyTimingMode2Item(global::Microsoft.UI.Xaml.Controls.ComboBoxItem __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S7bf2205988bb96d6]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Third timing mode entry, bound the same way with its own key.
            /// </summary>
            internal void ApplyTimingMode3Item(global::Microsoft.UI.Xaml.Controls.ComboBoxItem __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S41dae6ef963cf542]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Fourth timing mode entry. In this file, these four items are the only ComboBoxItem
            /// instances that get localized content.
            /// </summary>
            internal void ApplyTimingMode4Item(global::Microsoft.UI.Xaml.Controls.ComboBoxItem __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[Sdc937b59892604f5]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Stack panel around the timing modes heading and list; base URI and completion only.
            /// </summary>
            internal void ApplyTimingModesPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Label of the third timing note, using the same column 1 placement and one-way
            /// localized text as the other labels.
            /// </summary>
            internal void ApplyTimingNote3Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S7ce3a4aac562b038]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the third note.
            /// </summary>
            internal void ApplyTimingNote3HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Inner stack panel of the third note, prepared before its enclosing responsive panel
            /// in this file's order.
            /// </summary>
            internal void ApplyTimingNote3InnerPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// The responsive panel is cast to FrameworkElement for the helper call, so it must
            /// derive from FrameworkElement for this code to compile. No layout values are set on
            /// it here.
            /// </summary>
            internal void ApplyTimingNote3Panel(global::HotspotObserver.ResponsiveColumnsPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Stack panel for the whole timing section; like the other containers, it gets only
            /// the base URI and the completion call.
            /// </summary>
            internal void ApplyTimingSectionPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Scan interval heading text, in column 1 with a one-way localized binding.
            /// </summary>
            internal void ApplyScanIntervalLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S9b47b6b06f53da8c]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid for the scan interval row.
            /// </summary>
            internal void ApplyScanIntervalHeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Neither binding sets Source, so both resolve against the combo's inherited
            /// DataContext. ItemsSource uses the default one-way mode. SelectedValue is two-way,
            /// and with no SelectedValuePath the selected value is the item itself. Example: if
            /// ScanIntervalOptions holds 5, 10 and 30 and ScanIntervalSeconds is 10, the second
            /// item shows as selected, and picking 30 writes 30 back. A property value that does
            /// not equal any item leaves nothing selected.
            /// </summary>
            internal void ApplyScanIntervalCombo(global::Microsoft.UI.Xaml.Controls.ComboBox __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("ScanIntervalOptions")}); 
				((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("ScanIntervalSeconds"), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay}); 
				// Both bindings are in place before CreationComplete; the items binding is set
				// before the selection binding.
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Responsive panel holding the scan interval row.
            /// </summary>
            internal void ApplyScanIntervalPanel(global::HotspotObserver.ResponsiveColumnsPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Volatile threshold heading text with its own localized key.
            /// </summary>
            internal void ApplyVolatileThresholdLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S9031bb7471c9244d]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the volatile threshold row.
            /// </summary>
            internal void ApplyVolatileThresholdHeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Same two-binding pattern as the scan interval combo, using VolatileThresholdOptions
            /// for the list and VolatileThresholdSeconds for the two-way selection. The selected
            /// value is matched by equality against the list items, so both properties must hold
            /// values of the same type.
            /// </summary>
            internal void ApplyVolatileThresholdCombo(global::Microsoft.UI.Xaml.Controls.ComboBox __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("VolatileThresholdOptions")}); 
				((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("VolatileThresholdSeconds"), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Responsive panel of the volatile threshold row.
            /// </summary>
            internal void ApplyVolatileThresholdPanel(global::HotspotObserver.ResponsiveColumnsPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Reliable presence heading text, placed in column 1.
            /// </summary>
            internal void ApplyReliablePresenceLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S7da5917c5ef048f0]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the reliable presence row.
            /// </summary>
            internal void ApplyReliablePresenceHeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// The list comes from ReliablePresenceOptions, and the selection reads and writes
            /// ReliablePresenceSeconds. As with the other combos, a change in the combo goes back
            /// through the two-way binding to the data context property.
            /// </summary>
            internal void ApplyReliablePresenceCombo(global::Microsoft.UI.Xaml.Controls.ComboBox __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("ReliablePresenceOptions")}); 
				((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("ReliablePresenceSeconds"), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Responsive panel of the reliable presence row.
            /// </summary>
            internal void ApplyReliablePresencePanel(global::HotspotObserver.ResponsiveColumnsPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Stack panel for the log options section; it gets only the base URI and the
            /// completion call.
            /// </summary>
            internal void ApplyLogOptionsPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Ignored event filter heading text with its own resource key.
            /// </summary>
            internal void ApplyIgnoredEventFilterLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S9f364cdace0bd176]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the ignored event filter row.
            /// </summary>
            internal void ApplyIgnoredEventFilterHeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Selection here is a mode rather than a number of seconds. The same equality match
            /// applies: the value in IgnoredEventFilterMode must equal one of the entries in
            /// IgnoredEventFilterOptions to show as selected.
            /// </summary>
            internal void ApplyIgnoredEventFilterCombo(global::Microsoft.UI.Xaml.Controls.ComboBox __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("IgnoredEventFilterOptions")}); 
				((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("IgnoredEventFilterMode"), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Responsive panel of the ignored event filter row.
            /// </summary>
            internal void ApplyIgnoredEventFilterPanel(global::HotspotObserver.ResponsiveColumnsPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Activity log retention heading text in column 1.
            /// </summary>
            internal void ApplyActivityLogRetentionLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S47f0c85b8a5f284c]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the retention row.
            /// </summary>
            internal void ApplyActivityLogRetentionHeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// This combo's selected value is bound to a property counted in minutes, unlike the
            /// seconds-based timing combos. The entries in ActivityLogRetentionOptions must
            /// therefore be in the same unit and type for a stored value to match and show as
            /// selected.
            /// </summary>
            internal void ApplyActivityLogRetentionCombo(global::Microsoft.UI.Xaml.Controls.ComboBox __p1) {
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("ActivityLogRetentionOptions")}); 
				((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("ActivityLogRetentionMinutes"), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Responsive panel of the retention row.
            /// </summary>
            internal void ApplyActivityLogRetentionPanel(global::HotspotObserver.ResponsiveColumnsPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Label of the first log note, bound one-way to its localized key.
            /// </summary>
            internal void ApplyLogNote1Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S1281041b2c5ad0b0]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Heading grid of the first log note.
            /// </summary>
            internal void ApplyLogNote1HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// Responsive panel around the first log note.
            /// </summary>
            internal void ApplyLogNote1Panel(global::HotspotObserver.ResponsiveColumnsPanel __p1) {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
            /// <summary>
            /// The second log note's text block follows the label pattern: column 1 and a one-way
            /// localized string. No grid or panel method for it appears in this class.
            /// </summary>
            internal void ApplyLogNote2Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn((global::Microsoft.UI.Xaml.FrameworkElement)__p1, 1);
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, (Microsoft.UI.Xaml.Data.BindingBase) new Microsoft.UI.Xaml.Data.Binding { Path = (Microsoft.UI.Xaml.PropertyPath) ("[S19feab548ec546b4]"), Source = (object) (global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_)), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay}); 
				// The same closing pair as in every method: the base URI is set, then creation is
				// marked complete.
				global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);		__p1.CreationComplete();			}
        }
    }
}
