/*
 * Builds the element tree for one templated row that shows a StatisticRow, and keeps weak
 * references to the row's elements so later refresh and suspend calls can reach them. Build
 * creates a vertical panel with three children: a left-aligned button showing the localized Label,
 * a 100-pixel-high grid whose stretched image shows TimelineImage, and a selectable text block
 * with the localized Detail. Each element is stored in a weakly held component slot, gets its
 * bindings and handlers, and then has its base URI set and CreationComplete called. The root's
 * Loading and Unloaded events are routed to __UpdateBindingsAndResources and __StopTracking; in
 * the part shown, those methods re-apply and suspend binding values slot by slot. Click and
 * pointer handlers hold the resource owner only through a weak reference, and the click handler
 * calls StatisticsView.OnRemoveComparisonClicked only while that view is still alive.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using HotspotObserver;
namespace HotspotObserver
{
	public sealed partial class StatisticsView : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private partial class __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47
		{
			public partial class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ9_StaPanΞ9_StaPanΞ4_GriΞ0_StaPanΞ3_ScrVieΞ0_IteCon_IteTemΞ0_DatTem
			{
				/// <summary>
				/// Private name scope for one built row; Build attaches it to the root only when
				/// the root has none yet, so each built row can carry its own scope.
				/// </summary>
				private  global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
				/// <summary>
				/// Slots are held weakly (isWeak: true), so a slot does not by itself keep its
				/// element alive; the typed getters below can then yield null, and the (object)
				/// cast passes null through without throwing.
				/// </summary>
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				/// <summary>
				/// Typed view of slot 3; the double cast through object makes the conversion a
				/// runtime check, so a stored element of another type throws InvalidCastException
				/// here.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.Grid _component_3
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.Grid)(object)(_component_3_Holder.Instance);
					}
					set
					{
						// Assignment goes through the holder, so the slot stays weak no matter who
						// sets it.
						_component_3_Holder.Instance = value;
					}
				}
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				/// <summary>
				/// Slot 4 takes part in both the resource refresh and the x:Bind apply and suspend
				/// calls below.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_4
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.TextBlock)(object)(_component_4_Holder.Instance);
					}
					set
					{
						_component_4_Holder.Instance = value;
					}
				}
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				/// <summary>
				/// Slot 5 gets a resource refresh in __UpdateBindingsAndResources but is left out
				/// of the x:Bind apply and suspend lists.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.FontIcon _component_5
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.FontIcon)(object)(_component_5_Holder.Instance);
					}
					set
					{
						_component_5_Holder.Instance = value;
					}
				}
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				/// <summary>
				/// Slot 6 gets a resource refresh as well as x:Bind apply and suspend.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.Button _component_6
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.Button)(object)(_component_6_Holder.Instance);
					}
					set
					{
						_component_6_Holder.Instance = value;
					}
				}
				private  global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
				/// <summary>
				/// Slot 7, like slot 5, gets only the resource refresh and no x:Bind apply or
				/// suspend.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.Border _component_7
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.Border)(object)(_component_7_Holder.Instance);
					}
					set
					{
						_component_7_Holder.Instance = value;
					}
				}
				// Static methods used to retrieve the compiled binding lookups.
				private static bool TryGetInstance_xBind_30(global::HotspotObserver.StatisticRow ___tctx, out global::System.Object o)
				{
					// Each lookup clears the out value, reads one StatisticRow property, and
					// returns true unconditionally, so a null property value still counts as a
					// successful lookup; the row is dereferenced directly, so callers must pass a
					// non-null row.
					o = null;
					o = ___tctx.ColorBrush;
					return true;
				}
				private static bool TryGetInstance_xBind_31(global::HotspotObserver.StatisticRow ___tctx, out global::System.Object o)
				{
					o = null;
					// Same shape as the ColorBrush lookup, reading Label.
					o = ___tctx.Label;
					return true;
				}
				private static bool TryGetInstance_xBind_32(global::HotspotObserver.StatisticRow ___tctx, out global::System.Object o)
				{
					o = null;
					// Reads Value; any boxing of a value type happens here, because the result is
					// returned as object.
					o = ___tctx.Value;
					return true;
				}
				private static bool TryGetInstance_xBind_33(global::HotspotObserver.StatisticRow ___tctx, out global::System.Object o)
				{
					o = null;
					// Detail is read by two separate lookups, 33 and 34, so two bindings can each
					// have their own provider for the same property.
					o = ___tctx.Detail;
					return true;
				}
				private static bool TryGetInstance_xBind_34(global::HotspotObserver.StatisticRow ___tctx, out global::System.Object o)
				{
					o = null;
					o = ___tctx.Detail;
					return true;
				}
				private static bool TryGetInstance_xBind_35(global::HotspotObserver.StatisticRow ___tctx, out global::System.Object o)
				{
					o = null;
					// Reads Key; callers decide whether a missing key matters, because this lookup
					// itself never fails.
					o = ___tctx.Key;
					return true;
				}
				/// <summary>
				/// Refreshes resource-bound values on all eight slots first, then re-applies x:Bind
				/// on the six slots 0–4 and 6, so a row that was unloaded and loaded again picks up
				/// current theme resources and data.
				/// </summary>
				private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, global::System.Object e)
				{
					// Update resource bound properties
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_0);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_1);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_2);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_3);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_4);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_5);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_6);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Microsoft.UI.Xaml.DependencyObject)_component_7);
					// Update x:Bind bound properties
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_0);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_1);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_2);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_3);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_4);
					global::Uno.UI.Xaml.BindingHelper.ApplyXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_6);
					
				}
				/// <summary>
				/// Suspends x:Bind on the same six slots that __UpdateBindingsAndResources
				/// re-applies, so both lists must change together when a slot gains or loses an
				/// x:Bind.
				/// </summary>
				private void __StopTracking(global::System.Object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
					// Suspend x:Bind bound properties
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_0);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_1);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_2);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_3);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_4);
					global::Uno.UI.Xaml.BindingHelper.SuspendXBind((global::Microsoft.UI.Xaml.DependencyObject)_component_6);
				}
			}

			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
			public partial class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTem
			{
				/// <summary>
				/// Root of the app-package URI scheme under which the view's XAML URI below lives.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
				private const string __baseUri_prefix_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///";
				/// <summary>
				/// Base URI given to every element of the row through SetBaseUri, so relative URIs
				/// inside the row resolve against the view's XAML file.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
				private const string __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///StatisticsView.xaml";
				/// <summary>
				/// The handler lambdas in Build capture the parameter that shadows this field; the
				/// field keeps the same owner on the instance after Build returns.
				/// </summary>
				private object  __ResourceOwner_1;
				/// <summary>
				/// Stays null until Build has wired up the root panel, and Build returns it.
				/// </summary>
				private global::Microsoft.UI.Xaml.UIElement __rootInstance = null;
				/// <summary>
				/// Slot 0 is the wrapping label text block placed inside the button.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.TextBlock)(object)(_component_0_Holder.Instance);
					}
					set
					{
						_component_0_Holder.Instance = value;
					}
				}
				/// <summary>
				/// Slot 1 is the button itself, whose Tag is set once and whose Click goes to a
				/// weak handler object.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.Button _component_1
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.Button)(object)(_component_1_Holder.Instance);
					}
					set
					{
						_component_1_Holder.Instance = value;
					}
				}
				/// <summary>
				/// Slot 2 is the timeline image, which also carries TimelineDrawing in its Tag and
				/// receives pointer moves.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.Image _component_2
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.Image)(object)(_component_2_Holder.Instance);
					}
					set
					{
						_component_2_Holder.Instance = value;
					}
				}
				/// <summary>
				/// Slot 3 is the fixed-height grid behind the image, painted with a theme brush.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.Grid _component_3
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.Grid)(object)(_component_3_Holder.Instance);
					}
					set
					{
						_component_3_Holder.Instance = value;
					}
				}
				/// <summary>
				/// Slot 4 is the selectable detail text block under the image.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_4
				{
					get
					{
						return (global::Microsoft.UI.Xaml.Controls.TextBlock)(object)(_component_4_Holder.Instance);
					}
					set
					{
						_component_4_Holder.Instance = value;
					}
				}
				/// <summary>
				/// Creates a fresh element tree on every call, so each item gets its own elements
				/// and slots; the owner argument must implement IWeakReferenceProvider, otherwise
				/// the handler casts below throw InvalidCastException.
				/// </summary>
				public global::Microsoft.UI.Xaml.UIElement Build(  object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
				{
					this.__ResourceOwner_1 = __ResourceOwner_1;
					// __that and main_ns both alias this, so the apply callbacks can fill slots
					// and set the root on this builder.
					var __that = this;
					var main_ns = this;
					// Every element is created with IsParsing = true and ends its apply callback
					// with CreationComplete; new elements should follow the same pattern so
					// property setup stays between those two points.
					global::Microsoft.UI.Xaml.Controls.StackPanel rowPanel = new global::Microsoft.UI.Xaml.Controls.StackPanel()
					{
						// Spacing 4 separates the button, grid and detail text; the 6-pixel top
						// and bottom margin separates consecutive rows.
						IsParsing = true,
						Spacing = 4,
						Margin = new global::Microsoft.UI.Xaml.Thickness(0,6,0,6)
					};
					// First child: a left-aligned button whose content is a wrapping text block,
					// so a long label breaks onto more lines.
					rowPanel
					.Children
					.Add(
						global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(
						global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(
						new global::Microsoft.UI.Xaml.Controls.Button()
						{
							IsParsing = true,
							HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
							Content =
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(
							global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,
								TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap
							}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
							// Each apply callback fills its slot before anything else, so the
							// element is reachable from the slot as soon as it exists.
							__that._component_0 = __p1;
							// One-way text through the LocalizedText converter, resolved
							// statically from the app resources; the "Label" path list names the
							// StatisticRow property whose change refreshes it, and a context that
							// is not a StatisticRow yields (false, null).
							__p1.SetBinding(
								global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
								global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
									new global::Microsoft.UI.Xaml.Data.Binding()
									{
										Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
										Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText",typeof(global::Microsoft.UI.Xaml.Data.IValueConverter),global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
									},
									___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx => ___ctx is global::HotspotObserver.StatisticRow ___tctx ? (TryGetInstance_xBind_36(___tctx, out var oreturnxBind36) ? (true, oreturnxBind36) : (false, (object)null)) : (false, (object)null), null, new[] { "Label" })
								)
							);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
							__p1.CreationComplete();
							}))
						},
						(global::Microsoft.UI.Xaml.Controls.Button __p1) => {
							__that._component_1 = __p1;
							// Tag is bound OneTime with a null path list, so it is read once
							// through xBind_37 and later row changes do not update it.
							__p1.SetBinding(
								global::Microsoft.UI.Xaml.FrameworkElement.TagProperty,
								global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
									new global::Microsoft.UI.Xaml.Data.Binding()
									{
										Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
									},
									___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx => ___ctx is global::HotspotObserver.StatisticRow ___tctx ? (TryGetInstance_xBind_37(___tctx, out var oreturnxBind37) ? (true, oreturnxBind37) : (false, (object)null)) : (false, (object)null), null, null)
								)
							);
							// The handler object keeps only a weak reference to the owner, so the
							// button's Click subscription does not keep the owner alive.
							__p1.Click +=
								new global::Microsoft.UI.Xaml.RoutedEventHandler(new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ0_But_Cli_Click_Handler((( global::Uno.UI.DataBinding.IWeakReferenceProvider)__ResourceOwner_1).WeakReference).Invoke);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
							__p1.CreationComplete();
						}))
					);
					rowPanel.Children.Add(
						global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(
						global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(
						new global::Microsoft.UI.Xaml.Controls.Grid()
						{
							// Height is fixed at 100 and the image uses Stretch.Fill, so the
							// timeline image is scaled to the grid's full width and 100 pixels
							// high, whatever its aspect ratio.
							IsParsing = true,
							Height = 100,
							Children =
							{
								global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(
								global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(
								new global::Microsoft.UI.Xaml.Controls.Image()
								{
									IsParsing = true,
									Stretch = global::Microsoft.UI.Xaml.Media.Stretch.Fill
								}, (global::Microsoft.UI.Xaml.Controls.Image __p1) => {
								__that._component_2 = __p1;
								// Source follows TimelineImage one-way, so a new image on the row
								// replaces the displayed one.
								__p1.SetBinding(
									global::Microsoft.UI.Xaml.Controls.Image.SourceProperty,
									global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
										new global::Microsoft.UI.Xaml.Data.Binding()
										{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										},
										___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx => ___ctx is global::HotspotObserver.StatisticRow ___tctx ? (TryGetInstance_xBind_38(___tctx, out var oreturnxBind38) ? (true, oreturnxBind38) : (false, (object)null)) : (false, (object)null), null, new[] { "TimelineImage" })
									)
								);
								// Tag carries TimelineDrawing one-way next to the rendered image,
								// so code that gets this image as sender can read it from Tag.
								__p1.SetBinding(
									global::Microsoft.UI.Xaml.FrameworkElement.TagProperty,
									global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
										new global::Microsoft.UI.Xaml.Data.Binding()
										{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										},
										___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx => ___ctx is global::HotspotObserver.StatisticRow ___tctx ? (TryGetInstance_xBind_39(___tctx, out var oreturnxBind39) ? (true, oreturnxBind39) : (false, (object)null)) : (false, (object)null), null, new[] { "TimelineDrawing" })
									)
								);
								// Subscribed through AddHandler with handledEventsToo false, so
								// pointer moves already marked handled are not delivered; the
								// handler object again holds the owner only weakly.
								__p1.AddHandler(
									global::Microsoft.UI.Xaml.UIElement.PointerMovedEvent,
									new global::Microsoft.UI.Xaml.Input.PointerEventHandler(new global::HotspotObserver.StatisticsView.__StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTemΞ0_StaPanΞ1_GriΞ0_Ima_PoiMov_PointerMoved_Handler((( global::Uno.UI.DataBinding.IWeakReferenceProvider)__ResourceOwner_1).WeakReference).Invoke),
									false
								);
								// The image's accessible name is the same localized Detail text
								// shown below it, so assistive tools get a text description of the
								// image.
								__p1.SetBinding(
								global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty,
								global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
								new global::Microsoft.UI.Xaml.Data.Binding()
								{
									Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
									Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText",typeof(global::Microsoft.UI.Xaml.Data.IValueConverter),global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
								},
								___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx => ___ctx is global::HotspotObserver.StatisticRow ___tctx ? (TryGetInstance_xBind_40(___tctx, out var oreturnxBind40) ? (true, oreturnxBind40) : (false, (object)null)) : (false, (object)null), null, new[] { "Detail" })
								)
								);
								global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
								__p1.CreationComplete();
								}))
							}
						}, (global::Microsoft.UI.Xaml.Controls.Grid __p1) => {
							__that._component_3 = __p1;
							// The background comes from the ControlFillColorSecondaryBrush theme
							// resource and is applied once the grid and its image child exist.
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, "ControlFillColorSecondaryBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
							__p1.CreationComplete();
							}))
					);
					// Third child: a wrapping text block with text selection enabled, so users can
					// select and copy the localized Detail.
					rowPanel
					.Children
					.Add(
						global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(
						global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(
						new global::Microsoft.UI.Xaml.Controls.TextBlock()
						{
							IsParsing = true,
							TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap,
							IsTextSelectionEnabled = true
						}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
							__that._component_4 = __p1;
							// Same converter and one-way mode as the label, driven by the "Detail"
							// path.
							__p1.SetBinding(
								global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
								global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
									new global::Microsoft.UI.Xaml.Data.Binding()
									{
										Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
										Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText",typeof(global::Microsoft.UI.Xaml.Data.IValueConverter),global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
									},
									___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx => ___ctx is global::HotspotObserver.StatisticRow ___tctx ? (TryGetInstance_xBind_41(___tctx, out var oreturnxBind41) ? (true, oreturnxBind41) : (false, (object)null)) : (false, (object)null), null, new[] { "Detail" })
								)
							);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
							__p1.CreationComplete();
						}))
					);
					// The root panel goes through the same apply step as its children, getting its
					// base URI and CreationComplete only after all three children have been added.
					main_ns.__rootInstance = 
						global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(
						global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(
						rowPanel, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47);
						__p1.CreationComplete();
						}));
					// Both events are subscribed with instance methods, so the root's event
					// handlers reference this builder for as long as the subscriptions stay in
					// place.
					if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement fe)
					{
						fe.Loading += __UpdateBindingsAndResources;
						fe.Unloaded += __StopTracking;
					}
					if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject depObj)
					{
						// An existing scope on the root is left in place; otherwise this builder's
						// private scope is attached and owned by the root.
						if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(depObj) is null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(depObj, main_ns.__nameScope);
							main_ns.__nameScope.Owner = depObj;
						}
						// Runs for every root that is a DependencyObject, whether or not the name
						// scope was attached above.
						global::Uno.UI.FrameworkElementHelper.AddObjectReference(depObj, this);
					}
					// Returns the same object stored in __rootInstance, typed as UIElement.
					return __rootInstance;
				}
			}

			/// <summary>
			/// Adapter that turns a weak reference into a RoutedEventHandler target, so a button
			/// click can reach the view without the button keeping the view alive.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
			public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ9_StaPanΞ9_StaPanΞ4_GriΞ0_StaPanΞ3_ScrVieΞ0_IteCon_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ2_But_Cli_Click_Handler
			{
				/// <summary>
				/// The handler's only link to the view; it holds no strong reference to it.
				/// </summary>
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public  __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ9_StaPanΞ9_StaPanΞ4_GriΞ0_StaPanΞ3_ScrVieΞ0_IteCon_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ2_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}
				/// <summary>
				/// Forwards the click only if the weak target is still alive and is a
				/// StatisticsView; otherwise the as-cast and the null-conditional call drop the
				/// click without an exception.
				/// </summary>
				public void Invoke(  global::System.Object sender,  global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
					(_target.Target as global::HotspotObserver.StatisticsView)?.OnRemoveComparisonClicked(sender, e);
				}
			}
		}
	}
}
