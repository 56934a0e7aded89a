/*
 * Builds the per-row item templates of StatisticsView: each template class creates a small control
 * tree, binds its text and tag to a StatisticRow data context, and forwards button clicks and
 * pointer moves to the owning StatisticsView through weak references. Build creates every element
 * with IsParsing set, and an apply callback then records the element in a weak component holder,
 * sets its binding and base URI, and calls CreationComplete. Loading on the root refreshes
 * resource bindings and applies x:Bind for the recorded components, and Unloaded suspends x:Bind
 * again. Each binding provider returns (false, null) when the data context is not a StatisticRow.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Text;
namespace HotspotObserver
{
	public sealed partial class StatisticsView : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private partial class __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47
		{
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            public partial class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTem
            {
                #region NameScope
                /// <summary>
                /// Each template instance owns a fresh name scope, so element names inside one row
                /// do not clash with those in other rows built from the same template.
                /// </summary>
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
        
                #endregion
        
				/// <summary>
				/// isWeak: true makes the holder reference its element weakly, so this template
				/// object alone does not keep the row's controls alive.
				/// </summary>
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);

                /// <summary>
                /// Runs on the root's Loading: it first refreshes resource bindings on every
                /// component, then applies x:Bind. _component_3 gets only the resource refresh and
                /// is absent from both x:Bind lists.
                /// </summary>
                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
                {
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_0);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_1);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_2);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_4);
                }

                /// <summary>
                /// Runs on Unloaded: it suspends x:Bind on the same components that
                /// __UpdateBindingsAndResources applies it to, and the next Loading applies it
                /// again.
                /// </summary>
                private void __StopTracking(object s, Microsoft.UI.Xaml.RoutedEventArgs e)
                {
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_0);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_1);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_2);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_4);
                }

                /// <summary>
                /// Callers only pass a non-null StatisticRow, having already turned any other
                /// context into (false, null). A null Label therefore still yields true with o =
                /// null, so the target gets null instead of a failed lookup.
                /// </summary>
                private static bool TryGetInstance_xBind_36(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Label;
                    return true;
                }

                /// <summary>
                /// Same pattern, reading Key from the row.
                /// </summary>
                private static bool TryGetInstance_xBind_37(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Key;
                    return true;
                }

                /// <summary>
                /// Same pattern, reading TimelineImage from the row.
                /// </summary>
                private static bool TryGetInstance_xBind_38(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.TimelineImage;
                    return true;
                }

                /// <summary>
                /// Same pattern, reading TimelineDrawing from the row.
                /// </summary>
                private static bool TryGetInstance_xBind_39(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.TimelineDrawing;
                    return true;
                }

                /// <summary>
                /// Reads Detail; xBind_41 reads the same property, so two bindings can each fetch
                /// it through their own accessor.
                /// </summary>
                private static bool TryGetInstance_xBind_40(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Detail;
                    return true;
                }

                private static bool TryGetInstance_xBind_41(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Detail;
                    return true;
                }

            }

            /// <summary>
            /// Button click forwarder: it holds only a weak reference to the view, so a row's
            /// button does not keep the StatisticsView alive.
            /// </summary>
            public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ0_But_Cli_Click_Handler
            {
			    /// <summary>
			    /// Weak reference to the owning view; its Target becomes null once the view is
			    /// collected.
			    /// </summary>
			    private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}
				/// <summary>
				/// If the view is gone or is not a StatisticsView, the as-cast gives null and the
				/// ?. call skips OnTimelineItemClicked, so a late click does nothing.
				/// </summary>
				public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
					(_target.Target as global::HotspotObserver.StatisticsView)?.OnTimelineItemClicked(sender, e);
				}
			}

            /// <summary>
            /// Pointer-move forwarder built like the click forwarder, calling
            /// OnTimelinePointerMoved on the view while the view is still reachable.
            /// </summary>
            public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ1_GriΞ0_Ima_PoiMov_PointerMoved_Handler
            {
			    private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ1_GriΞ0_Ima_PoiMov_PointerMoved_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}
				/// <summary>
				/// The sender and PointerRoutedEventArgs are passed through unchanged, so the view
				/// sees the element under the pointer and the pointer data.
				/// </summary>
				public void Invoke(object sender, global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
				{
					(_target.Target as global::HotspotObserver.StatisticsView)?.OnTimelinePointerMoved(sender, e);
				}
			}

            /// <summary>
            /// Row template: a StackPanel holding a left-aligned button whose wrapped text shows
            /// the localized Label, with a selectable wrapped text below it showing the localized
            /// Detail.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
            public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ13_StaPanΞ2_GriΞ0_IteRep_IteTemΞ0_DatTem
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///";
                /// <summary>
                /// Every element in this template gets this base URI through SetBaseUri, so
                /// relative ms-appx references in them resolve against the view's markup.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///StatisticsView.xaml";
                #region NameScope
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
        
                #endregion
        
                /// <summary>
                /// _component_0 <see cref="global::Microsoft.UI.Xaml.Controls.TextBlock"/>
                /// </summary>
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
                {
                    // Casting a null holder instance yields null, so before Build or after the
                    // element is collected this property reads null rather than throwing.
                    get
                    {
						return (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
                    }
                    set
                    {
                        _component_0_Holder.Instance = value;
                    }
                }
				/// <summary>
				/// Weak holder backing _component_0, set from the apply callback during Build.
				/// </summary>
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
                /// <summary>
                /// _component_1 <see cref="global::Microsoft.UI.Xaml.Controls.Button"/>
                /// </summary>
				private global::Microsoft.UI.Xaml.Controls.Button _component_1
                {
                    get
                    {
						return (global::Microsoft.UI.Xaml.Controls.Button)_component_1_Holder.Instance;
                    }
                    set
                    {
                        _component_1_Holder.Instance = value;
                    }
                }
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
                /// <summary>
                /// _component_2 <see cref="global::Microsoft.UI.Xaml.Controls.TextBlock"/>
                /// </summary>
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_2
                {
                    get
                    {
						return (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_2_Holder.Instance;
                    }
                    set
                    {
                        _component_2_Holder.Instance = value;
                    }
                }
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);

                /// <summary>
                /// All three components take part in both the resource refresh and the x:Bind
                /// apply, and the refresh runs first for each.
                /// </summary>
                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
                {
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_0);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_1);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_2);
                }

                /// <summary>
                /// Mirrors the apply list above, suspending x:Bind on all three components when the
                /// row unloads.
                /// </summary>
                private void __StopTracking(object s, Microsoft.UI.Xaml.RoutedEventArgs e)
                {
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_0);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_1);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_2);
                }

                /// <summary>
                /// Label accessor for the button text; reached only after the provider has checked
                /// that the context is a StatisticRow.
                /// </summary>
                private static bool TryGetInstance_xBind_42(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Label;
                    return true;
                }

                /// <summary>
                /// Key accessor for the button's Tag.
                /// </summary>
                private static bool TryGetInstance_xBind_43(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Key;
                    return true;
                }

                /// <summary>
                /// Detail accessor for the lower text block.
                /// </summary>
                private static bool TryGetInstance_xBind_44(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Detail;
                    return true;
                }

			    /// <summary>
			    /// Owner passed into Build; the click handler setup casts it to
			    /// IWeakReferenceProvider to get the weak reference the forwarder stores.
			    /// </summary>
			    private object __ResourceOwner_1;
		
			    /// <summary>
			    /// Root of the built tree, returned by Build and used to hook Loading, Unloaded and
			    /// the name scope.
			    /// </summary>
			    private global::Microsoft.UI.Xaml.UIElement __rootInstance;
		
                /// <summary>
                /// Creates the tree in one expression: inner elements are built first inside their
                /// parent's initializer, and each apply callback wires its element before
                /// CreationComplete. Build expects __ResourceOwner_1 to implement
                /// IWeakReferenceProvider, otherwise reading WeakReference on the null as-cast
                /// throws.
                /// </summary>
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			    {
                    // The apply lambdas store components through __that.
                    var __that = this;
				    // The parameter shadows the field of the same name, so this. is needed to
				    // store it.
				    this.__ResourceOwner_1 = __ResourceOwner_1;
		
				    // g is only another reference to this, used to set __rootInstance.
				    var g = this;
		
				    g.__rootInstance = HotspotObserver
				    .Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(HotspotObserver
				    .Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel()
				    {
					    // IsParsing stays set while the initializer runs; the handler passed with
					    // this panel ends it with CreationComplete. Spacing 4 separates the button
					    // and detail text, and the margin adds 6 above and below the row.
					    IsParsing = true, 
					    Spacing = 4,
					    Margin = new global::Microsoft.UI.Xaml.Thickness(0,6,0,6),
					    Children =
					    {
						    HotspotObserver
						    .Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(HotspotObserver
						    .Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button()
						    {
							    IsParsing = true, 
							    HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
							    Content = HotspotObserver
							    .Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(HotspotObserver
							    .Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock()
							    {
								    // Wrapping lets long labels grow the button vertically instead
								    // of clipping.
								    IsParsing = true, 
								    TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap
							    }, new HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.XamlApplyHandler2(__p1 =>
							    {					__that._component_0 = __p1;
								    // OneWay binding of Text through the LocalizedText converter,
								    // which is looked up statically from resources. The "Label"
								    // path list lets the binding follow changes to Label on the
								    // row.
								    __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding()
								    {
									    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, 
									    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
								    }, (___b) => 
								    {
									    // Provider trace: for a context that is a StatisticRow
									    // with Label "x", the result is (true, "x"); for a null or
									    // other context it is (false, null).
									    return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (object ___ctx) => { var ___tctx = ___ctx as global::HotspotObserver.StatisticRow; if (___tctx == null) { return (false, null); } if (!TryGetInstance_xBind_42(___tctx, out var o)) { return (false, null); } return (true, (object)o); }, null, new string[]{ "Label"});}));
								    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
								    __p1.CreationComplete();
							    })))
						    }, new HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.XamlApplyHandler8(__p1 =>
						    {					__that._component_1 = __p1;
							    // Tag is bound OneTime to Key with no property path list, so it
							    // takes the value once and does not follow later changes to Key.
							    // The Click sender is this button, which carries that Tag.
							    __p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding()
							    {
								    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
							    }, (___b) => 
							    {
								    return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (object ___ctx) => { var ___tctx = ___ctx as global::HotspotObserver.StatisticRow; if (___tctx == null) { return (false, null); } if (!TryGetInstance_xBind_43(___tctx, out var o)) { return (false, null); } return (true, (object)o); }, null, null);}));
							    // The forwarder gets the owner's weak reference, not the owner
							    // itself, so the button's Click delegate keeps only the forwarder
							    // alive.
							    var __clickHandler = new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ13_StaPanΞ2_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ0_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
							    __p1.Click += __clickHandler.Invoke;
							    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
							    __p1.CreationComplete();
						    }))),
						    HotspotObserver
						    .Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(HotspotObserver
						    .Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock()
						    {
							    // The detail text is selectable and wraps, so users can copy long
							    // details.
							    IsParsing = true, 
							    TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap,
							    IsTextSelectionEnabled = true
						    }, new HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.XamlApplyHandler2(__p1 =>
						    {					__that._component_2 = __p1;
							    // Same converter and OneWay mode as the label, tracking the
							    // "Detail" path.
							    __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding()
							    {
								    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, 
								    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
							    }, (___b) => 
							    {
								    return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (object ___ctx) => { var ___tctx = ___ctx as global::HotspotObserver.StatisticRow; if (___tctx == null) { return (false, null); } if (!TryGetInstance_xBind_44(___tctx, out var o)) { return (false, null); } return (true, (object)o); }, null, new string[]{ "Detail"});}));
							    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
							    __p1.CreationComplete();
						    })))
					    }
				    }, new HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.XamlApplyHandler7(__p1 =>
				    {
					    // The panel itself is not recorded as a component; its callback only sets
					    // the base URI and completes creation.
					    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
					    __p1.CreationComplete();
				    })));
				    // The hooks below attach only when the root is a FrameworkElement.
				    global::Microsoft.UI.Xaml.FrameworkElement __rootInstanceFE = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
				    if (__rootInstanceFE != null)
				    {
					    // Loading applies bindings before the row appears, and Unloaded suspends
					    // them; a row that loads again is refreshed again.
					    __rootInstanceFE.Loading += __UpdateBindingsAndResources;
					    __rootInstanceFE.Unloaded += __StopTracking;
				    }
				    if(__rootInstance is global::Microsoft.UI.Xaml.DependencyObject dependencyObject)
				    {
					    // A scope is attached only if the root has none yet, so an existing scope
					    // on the root is kept and this template's scope stays unused.
					    if (Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
					    {
						    Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, __nameScope);
						    __nameScope.Owner = dependencyObject;
					    }
					    // Registers this template object on the root; the root then references
					    // this object, while this object reaches its components only through weak
					    // holders.
					    global::Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject, this);
				    }
				    return __rootInstance;
				}
			}

            /// <summary>
            /// Click forwarder for the button in the StaPanΞ2 template, used at its click
            /// subscription; it behaves like the forwarder above and calls OnTimelineItemClicked.
            /// </summary>
            public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ13_StaPanΞ2_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ0_But_Cli_Click_Handler
            {
			    private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ13_StaPanΞ2_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}
				public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
					(_target.Target as global::HotspotObserver.StatisticsView)?.OnTimelineItemClicked(sender, e);
				}
			}

            /// <summary>
            /// Simpler row template: one wrapping, selectable text showing the localized Label,
            /// with 3 units of margin above and below.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
            public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ13_StaPanΞ6_GriΞ0_IteRep_IteTemΞ0_DatTem
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///";
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///StatisticsView.xaml";
                #region NameScope
                /// <summary>
                /// Separate name scope per instance of this template.
                /// </summary>
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
        
                #endregion
        
                /// <summary>
                /// _component_0 <see cref="global::Microsoft.UI.Xaml.Controls.TextBlock"/>
                /// </summary>
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
                {
                    // Reads null until Build assigns the element, and again once the weakly held
                    // element is collected.
                    get
                    {
						return (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
                    }
                    set
                    {
                        _component_0_Holder.Instance = value;
                    }
                }
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);

                /// <summary>
                /// One component, so the refresh and the x:Bind apply each touch only _component_0.
                /// </summary>
                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
                {
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_0);
                }

                /// <summary>
                /// Suspends the single text block's x:Bind on Unloaded.
                /// </summary>
                private void __StopTracking(object s, Microsoft.UI.Xaml.RoutedEventArgs e)
                {
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_0);
                }

                /// <summary>
                /// Label accessor for the single text block; a null Label yields true with o =
                /// null.
                /// </summary>
                private static bool TryGetInstance_xBind_45(global::HotspotObserver.StatisticRow ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.Label;
                    return true;
                }

			    /// <summary>
			    /// Stored by Build; this template wires no event handlers, so no weak reference is
			    /// taken from it here.
			    /// </summary>
			    private object __ResourceOwner_1;
		
			    private global::Microsoft.UI.Xaml.UIElement __rootInstance;
		
                /// <summary>
                /// Builds a single TextBlock root and sets __rootInstance directly, then hooks the
                /// same Loading, Unloaded and name-scope steps as the larger template.
                /// </summary>
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			    {
                    var __that = this;
				    this.__ResourceOwner_1 = __ResourceOwner_1;
				    // The TextBlock is both the root and _component_0, so the x:Bind refresh and
				    // the root hooks concern the same element.
				    __rootInstance = HotspotObserver
				    .Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(HotspotObserver
				    .Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock()
				    {
					    IsParsing = true, 
					    TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap,
					    IsTextSelectionEnabled = true,
					    Margin = new global::Microsoft.UI.Xaml.Thickness(0,3,0,3)
				    }, new HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.XamlApplyHandler2(__p1 =>
				    {					__that._component_0 = __p1;
					    // OneWay binding through LocalizedText with the "Label" path, so label
					    // changes on the row update the text.
					    __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding()
					    {
						    Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, 
						    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
					    }, (___b) => 
					    {
						    // A context that is not a StatisticRow, such as null, gives (false,
						    // null) and leaves the text without a bound value.
						    return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (object ___ctx) => { var ___tctx = ___ctx as global::HotspotObserver.StatisticRow; if (___tctx == null) { return (false, null); } if (!TryGetInstance_xBind_45(___tctx, out var o)) { return (false, null); } return (true, (object)o); }, null, new string[]{ "Label"});}));
					    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
					    // CreationComplete runs after the binding and base URI are set, ending the
					    // parsing state started by IsParsing.
					    __p1.CreationComplete();
				    })));
				    global::Microsoft.UI.Xaml.FrameworkElement __rootInstanceFE = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
				    if (__rootInstanceFE != null)
				    {
					    // Same lifecycle hooks as the larger template: refresh on Loading, suspend
					    // on Unloaded.
					    __rootInstanceFE.Loading += __UpdateBindingsAndResources;
					    __rootInstanceFE.Unloaded += __StopTracking;
				    }
				    if(__rootInstance is global::Microsoft.UI.Xaml.DependencyObject dependencyObject)
				    {
					    // A scope is attached only when the root has none, keeping any scope
					    // already present.
					    if (Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
					    {
						    Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, __nameScope);
						    __nameScope.Owner = dependencyObject;
					    }
					    // Ties this template object to the root element it built.
					    global::Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject, this);
				    }
				    return __rootInstance;
				}
			}
		}
	}
}
