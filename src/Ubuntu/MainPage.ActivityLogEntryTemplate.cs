/*
 * Builds the visual tree for one activity-log row: a Grid whose StackPanel shows the entry text
 * and, below it, two deferred link panels. One panel is labelled with a network value and the
 * other with a device address, and each is followed by three bracketed, pipe-separated hyperlinks.
 * Build creates every element inside-out and applies its properties, bindings, styles and click
 * handlers. It records the elements that matter in _component_ fields and registers the two named
 * panels in the builder's name scope. Bindings on the row cast the data context to
 * ActivityLogDisplayItem and give up for any other type, while link captions and tooltips come
 * from the LocalizedStrings resource. The link panels sit behind ElementStub objects whose Load is
 * bound to the entry, and the DataContextChanged handler near the end hands the row's context on
 * to those stubs.
 */
namespace HotspotObserver.Ubuntu
{
#pragma warning disable __WINUI_9041 // Extension API not available for parsing code #line hidden
    public sealed partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
    {
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
        private partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
        {
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            public partial class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTem
            {
                /// <summary>
                /// Returns the finished Grid for one row. Each call creates a fresh tree and
                /// reassigns the _component_ fields, so the fields always describe the most recent
                /// Build.
                /// </summary>
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
                {
                    // __that gives the nested lambdas a handle on this builder, so element setup
                    // deep inside the tree can write the _component_ fields and the named panel
                    // fields.
                    var __that = this;
                    // Records the owner on the instance. Within Build, the click-handler
                    // constructors read the parameter of the same name directly.
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    // The local __rootInstance is this builder. Its own __rootInstance field
                    // receives the finished Grid further down, and the Loading, Unloaded and
                    // name-scope steps all work from that field.
                    MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTem __rootInstance = this;
                    // r is the Grid itself. The whole subtree is assembled inside its XamlApply
                    // callback, so by the time r is assigned every child, binding and handler is
                    // already attached.
                    var r = (global::Microsoft.UI.Xaml.Controls.Grid)(
						// Begin Grid
						new global::Microsoft.UI.Xaml.Controls.Grid()
						{
							// Every element here starts with IsParsing set and ends with
							// CreationComplete once its properties, bindings and children are in
							// place. Any element added to this tree should keep the same pairing.
							IsParsing=true
						}
						.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__instance => {
						// Column 0 is star-sized and column 1 is Auto, so the Auto column takes
						// only what its content measures and column 0 gets the rest. The
						// StackPanel below sets no Grid.Column, so it lands in column 0.
						__instance.ColumnDefinitions.Add(
							// Begin ColumnDefinition
							new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
							{Width=new global::Microsoft.UI.Xaml.GridLength(value:1.0, type:global::Microsoft.UI.Xaml.GridUnitType.Star)}
							// End ColumnDefinition
						)
						;
						__instance.ColumnDefinitions.Add(
							// Begin ColumnDefinition
							new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
							{Width=new global::Microsoft.UI.Xaml.GridLength(value:1.0, type:global::Microsoft.UI.Xaml.GridUnitType.Auto)}
							// End ColumnDefinition
						)
						;
						// ColumnSpacing of 12 separates the two columns, and Stretch lets the Grid
						// take the full width it is offered, which is what the star column grows
						// into.
						__instance.ColumnSpacing=12.0;
						__instance.HorizontalAlignment=global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch;
						// The StackPanel stacks three children in this order, 2 units apart: the
						// entry text, the network link stub and the device link stub.
						__instance.Children.Add(
							// Begin StackPanel
							new global::Microsoft.UI.Xaml.Controls.StackPanel()
							{
								IsParsing=true,
								Spacing=2.0
							}
							.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__instance => {
							// The entry text wraps rather than clipping and is selectable, so its
							// content can be copied.
							__instance.Children.Add(
								// Begin TextBlock
								new global::Microsoft.UI.Xaml.Controls.TextBlock()
								{
									IsParsing=true,
									TextWrapping=global::Microsoft.UI.Xaml.TextWrapping.Wrap,
									IsTextSelectionEnabled=true
								}
								.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
							{
							// _component_0 keeps the entry TextBlock on the builder.
							__that._component_0 = __p1;
							// Text is a path binding to the context's Text property, passed
							// through the LocalizedText converter from static resources. With no
							// Mode set, it uses the Binding default, OneWay.
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
							{
								Path="Text",
								Converter= (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
							});
							// Foreground is evaluated once (OneTime) through a provider lambda
							// instead of a property path. The value comes from
							// TryGetInstance_xBind_26 applied to the casted context.
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding() { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime, }, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx =>
							{
								// A context that is not an ActivityLogDisplayItem, null included,
								// makes the provider report (false, null), so the binding receives
								// no value from it.
								if (___ctx is not ActivityLogDisplayItem ___ctxCasted)
									return (false, null);
								// The same (false, null) result follows when
								// TryGetInstance_xBind_26 fails. The second item of the tuple is
								// used only on success.
								if(!TryGetInstance_xBind_26(___ctxCasted, out var ___inst))
									return (false, null);
								return (true, ___inst);
							}, null, null)));
							// The base URI is the page's XAML location, the reference point for
							// resolving any relative URI this element uses.
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
							// CreationComplete comes after both bindings, so the TextBlock leaves
							// its parsing state fully configured.
							__p1.CreationComplete();
						})
								// End TextBlock
								
							)
							;
							// This ElementStub holds a factory for the network link panel. The
							// factory body runs only when the stub realises its content, so the
							// panel, its bindings and its three click handlers are not built for
							// entries that never load it.
							__instance.Children.Add(
								// Begin ElementStub
								
									new global::Microsoft.UI.Xaml.ElementStub(() => 
									{
										// Begin HorizontalFlowPanel
										var __rootInstance = 
											new global::HotspotObserver.HorizontalFlowPanel()
											{
												// The panel is named in its initializer as well as
												// on the stub, so the name is present on whichever
												// of the two objects is in the tree.
												IsParsing=true,
												Name="ActivityLogNetworkLinks",
												Spacing=4.0
											}
											.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__instance => {
											// The label is semibold and underlined at size 12. Its
											// Text comes once from TryGetInstance_xBind_27 on the
											// ActivityLogDisplayItem context, failing the same way
											// as the foreground binding for any other context.
											__instance.Children.Add(
												// Begin TextBlock
												new global::Microsoft.UI.Xaml.Controls.TextBlock()
												{
													IsParsing=true,
													FontSize=12.0,
													FontWeight=global::Microsoft.UI.Text.FontWeights.SemiBold,
													IsTextSelectionEnabled=true
												}
												.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
											{
											__that._component_1 = __p1;
											__p1.TextDecorations=global::Windows.UI.Text.TextDecorations.Underline;
											__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding() { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime, }, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx =>
											{
												if (___ctx is not ActivityLogDisplayItem ___ctxCasted)
													return (false, null);
												if(!TryGetInstance_xBind_27(___ctxCasted, out var ___inst))
													return (false, null);
												return (true, ___inst);
											}, null, null)));
											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
											__p1.CreationComplete();
										})
												// End TextBlock
												
											)
											;
											// __HorizontalFlowPanel_Children is the outer panel's
											// Children collection. The inner panel built next is
											// added to it after the label, so the label always
											// comes first.
											var __HorizontalFlowPanel_Children = __instance.Children;
											// Begin HorizontalFlowPanel
											var __item_1 =
												new global::HotspotObserver.HorizontalFlowPanel()
												{
													IsParsing=true,
													Spacing=4.0
												}
												.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__instance => {
												// The inner panel receives seven children strictly
												// in sequence: '[', link, '|', link, '|', link, ']'.
												// __HorizontalFlowPanel_Children, _Children3 and
												// _Children4 all name this same collection, so
												// reordering the Add calls reorders what is shown.
												__instance.Children.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="[",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
												var __HorizontalFlowPanel_Children = __instance.Children;
												// Begin HyperlinkButton
												var __item_1 =
													new global::Microsoft.UI.Xaml.Controls.HyperlinkButton()
													{
														IsParsing=true,
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												// _component_2 to _component_4 hold the three
												// network hyperlinks in display order.
												__that._component_2 = __p1;
												// The caption is an indexer path into the
												// LocalizedStrings resource in OneWay mode, so it
												// follows changes that resource reports. The
												// bracketed key is passed to the indexer exactly as
												// written.
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[Sd696a35bdd1883da]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												// InlineHyperlinkButtonStyle is resolved as a plain
												// static resource, not a theme resource and without
												// hot-reload support, so a theme change does not
												// reapply it.
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.HyperlinkButton.StyleProperty, @"InlineHyperlinkButtonStyle", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												// The tooltip uses the same LocalizedStrings indexer
												// mechanism as the caption, with its own key.
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[S74371046591f5eb1]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												// Each link gets its own handler object built from a
												// weak reference to the resource owner, so the
												// handler does not keep the owner alive.
												// __ResourceOwner_1 must implement
												// IWeakReferenceProvider; otherwise the 'as' cast
												// yields null and reading WeakReference throws a
												// NullReferenceException.
												var __p2 = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
												// Click is wired to the handler's Invoke. The three
												// links in a panel are built identically apart from
												// their caption and tooltip keys, their _component_
												// field and their handler class.
												__p1.Click+=new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2.Invoke);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End HyperlinkButton
													
												;
												// HorizontalFlowPanel_Children.Add __item_1
												__HorizontalFlowPanel_Children.Add(__item_1);
												// Brackets and separators are static text at size
												// 12, the same size as the links, and carry no
												// bindings or handlers.
												__HorizontalFlowPanel_Children.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="|",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
												// _Children3 is the same collection again, so the
												// second link and its trailing separator follow the
												// first link in order.
												var __HorizontalFlowPanel_Children3 = __instance.Children;
												// Begin HyperlinkButton
												var __item_24 =
													new global::Microsoft.UI.Xaml.Controls.HyperlinkButton()
													{
														IsParsing=true,
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												__that._component_3 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[S21e49eb2b299c9f7]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.HyperlinkButton.StyleProperty, @"InlineHyperlinkButtonStyle", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[Sb4ed98d9518e5bb3]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												var __p2 = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
												__p1.Click+=new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2.Invoke);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End HyperlinkButton
													
												;
												// HorizontalFlowPanel_Children3.Add __item_24
												__HorizontalFlowPanel_Children3.Add(__item_24);
												// This separator sits between the second and third
												// links.
												__HorizontalFlowPanel_Children3.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="|",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
												// The third link and the closing bracket finish the
												// inner panel. Only then is the inner panel itself
												// added to the outer panel, after the label.
												var __HorizontalFlowPanel_Children4 = __instance.Children;
												// Begin HyperlinkButton
												var __item_47 =
													new global::Microsoft.UI.Xaml.Controls.HyperlinkButton()
													{
														IsParsing=true,
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												__that._component_4 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[S8ce46267c8c80672]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.HyperlinkButton.StyleProperty, @"InlineHyperlinkButtonStyle", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[S0c8190c0de6f67f2]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												var __p2 = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
												__p1.Click+=new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2.Invoke);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End HyperlinkButton
													
												;
												// HorizontalFlowPanel_Children4.Add __item_47
												__HorizontalFlowPanel_Children4.Add(__item_47);
												// The closing bracket is the inner panel's last
												// child.
												__HorizontalFlowPanel_Children4.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="]",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
											})
												// End HorizontalFlowPanel
												
												;
											// HorizontalFlowPanel_Children.Add __item_1
											__HorizontalFlowPanel_Children.Add(__item_1);
										})
											// End HorizontalFlowPanel
											
											.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
										{
										// _component_5 keeps the realised network panel, distinct
										// from _component_6, which keeps its stub.
										__that._component_5 = __p1;
										// Registering the panel in __nameScope lets name lookups
										// on the row find it once it exists. That scope is
										// attached to the root at the end of Build, but only if
										// the root has none.
										__nameScope.RegisterName("ActivityLogNetworkLinks", __p1);
										// The ActivityLogNetworkLinks field is assigned only when
										// the factory runs, not during Build itself.
										__that.ActivityLogNetworkLinks = __p1;
										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									});
										// The factory returns the outer panel as the content the
										// stub realises into.
										return __rootInstance;
									}
)
									.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
								{
								// The stub carries the panel's name from the moment Build runs,
								// before any realisation.
								__p1.Name="ActivityLogNetworkLinks";
								// _ActivityLogNetworkLinksSubject is pointed at the stub during
								// Build, whereas the realised panel is reached through the field
								// assigned in the factory.
								_ActivityLogNetworkLinksSubject.ElementInstance = __p1;
								// Load is bound once through TryGetInstance_xBind_28 on the
								// ActivityLogDisplayItem context. With any other context, the
								// provider fails and Load gets no value from this binding.
								__p1.SetBinding(global::Microsoft.UI.Xaml.ElementStub.LoadProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding() { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime, }, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx =>
								{
									if (___ctx is not ActivityLogDisplayItem ___ctxCasted)
										return (false, null);
									if(!TryGetInstance_xBind_28(___ctxCasted, out var ___inst))
										return (false, null);
									return (true, ___inst);
								}, null, null)));
								// _component_6 keeps the network stub so that the
								// DataContextChanged handler at the end of Build can pass it the
								// row's context.
								__that._component_6 = __p1;
							})
								// End ElementStub
								
							)
							;
							// The device link stub mirrors the network one: a label, then '[',
							// three links separated by '|', then ']', all built only when the stub
							// realises its content.
							__instance.Children.Add(
								// Begin ElementStub
								
									new global::Microsoft.UI.Xaml.ElementStub(() => 
									{
										// Begin HorizontalFlowPanel
										var __rootInstance = 
											new global::HotspotObserver.HorizontalFlowPanel()
											{
												IsParsing=true,
												Name="ActivityLogDeviceLinks",
												Spacing=4.0
											}
											.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__instance => {
											__instance.Children.Add(
												// Begin TextBlock
												new global::Microsoft.UI.Xaml.Controls.TextBlock()
												{
													IsParsing=true,
													FontSize=12.0,
													FontWeight=global::Microsoft.UI.Text.FontWeights.SemiBold,
													IsTextSelectionEnabled=true
												}
												.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
											{
											__p1.TextDecorations=global::Windows.UI.Text.TextDecorations.Underline;
											// Unlike the network label, this label uses a plain
											// path binding. It reads DeviceAddress once (OneTime)
											// through the LocalizedText converter, so a later
											// change to DeviceAddress on the same item is not
											// listened for.
											__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
											{
												Path="DeviceAddress",
												Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneTime,
												Converter= (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
											});
											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
											__p1.CreationComplete();
										})
												// End TextBlock
												
											)
											;
											// As in the network panel, the label is added first
											// and the inner link panel second.
											var __HorizontalFlowPanel_Children = __instance.Children;
											// Begin HorizontalFlowPanel
											var __item_1 =
												new global::HotspotObserver.HorizontalFlowPanel()
												{
													IsParsing=true,
													Spacing=4.0
												}
												.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__instance => {
												__instance.Children.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="[",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
												var __HorizontalFlowPanel_Children = __instance.Children;
												// Begin HyperlinkButton
												var __item_1 =
													new global::Microsoft.UI.Xaml.Controls.HyperlinkButton()
													{
														IsParsing=true,
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												// _component_7 to _component_9 hold the device
												// links. Their caption keys repeat those of the
												// network links, while their tooltip keys and
												// handler classes differ.
												__that._component_7 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[Sd696a35bdd1883da]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.HyperlinkButton.StyleProperty, @"InlineHyperlinkButtonStyle", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[Sa3bd302eb6d8b46e]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												// Each device link gets its own handler class, built
												// from the same kind of weak reference to the
												// resource owner, with the same
												// IWeakReferenceProvider requirement.
												var __p2 = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
												__p1.Click+=new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2.Invoke);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End HyperlinkButton
													
												;
												// HorizontalFlowPanel_Children.Add __item_1
												__HorizontalFlowPanel_Children.Add(__item_1);
												__HorizontalFlowPanel_Children.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="|",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
												// _Children3 and, further on, _Children4 are again
												// the same inner collection, so the link, separator
												// and bracket order matches the network panel.
												var __HorizontalFlowPanel_Children3 = __instance.Children;
												// Begin HyperlinkButton
												var __item_24 =
													new global::Microsoft.UI.Xaml.Controls.HyperlinkButton()
													{
														IsParsing=true,
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												__that._component_8 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[S21e49eb2b299c9f7]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.HyperlinkButton.StyleProperty, @"InlineHyperlinkButtonStyle", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[Se3f649c5cf453209]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												var __p2 = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
												__p1.Click+=new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2.Invoke);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End HyperlinkButton
													
												;
												// HorizontalFlowPanel_Children3.Add __item_24
												__HorizontalFlowPanel_Children3.Add(__item_24);
												__HorizontalFlowPanel_Children3.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="|",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
												var __HorizontalFlowPanel_Children4 = __instance.Children;
												// Begin HyperlinkButton
												var __item_47 =
													new global::Microsoft.UI.Xaml.Controls.HyperlinkButton()
													{
														IsParsing=true,
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												// _component_9 is the third device link, the last
												// hyperlink in the row.
												__that._component_9 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[S8ce46267c8c80672]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.HyperlinkButton.StyleProperty, @"InlineHyperlinkButtonStyle", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding()
												{
													Path="[Sf80102bce339a1d7]",
													Source= global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(global::System.Object), GlobalStaticResources.__ParseContext_),
													Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});
												var __p2 = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
												__p1.Click+=new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2.Invoke);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End HyperlinkButton
													
												;
												// HorizontalFlowPanel_Children4.Add __item_47
												__HorizontalFlowPanel_Children4.Add(__item_47);
												__HorizontalFlowPanel_Children4.Add(
													// Begin TextBlock
													new global::Microsoft.UI.Xaml.Controls.TextBlock()
													{
														IsParsing=true,
														Text="]",
														FontSize=12.0
													}
													.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
												{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})
													// End TextBlock
													
												)
												;
											})
												// End HorizontalFlowPanel
												
												;
											// HorizontalFlowPanel_Children.Add __item_1
											__HorizontalFlowPanel_Children.Add(__item_1);
										})
											// End HorizontalFlowPanel
											
											.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
										{
										// _component_10 keeps the realised device panel. As with
										// the network panel, its name registration and the
										// ActivityLogDeviceLinks field happen only when this
										// factory runs.
										__that._component_10 = __p1;
										__nameScope.RegisterName("ActivityLogDeviceLinks", __p1);
										__that.ActivityLogDeviceLinks = __p1;
										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									});
										return __rootInstance;
									}
)
									.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
								{
								// As with the network stub, the name is set on the stub and the
								// subject points at it. Load comes once from
								// TryGetInstance_xBind_29.
								__p1.Name="ActivityLogDeviceLinks";
								_ActivityLogDeviceLinksSubject.ElementInstance = __p1;
								__p1.SetBinding(global::Microsoft.UI.Xaml.ElementStub.LoadProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding() { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime, }, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, ___ctx =>
								{
									if (___ctx is not ActivityLogDisplayItem ___ctxCasted)
										return (false, null);
									if(!TryGetInstance_xBind_29(___ctxCasted, out var ___inst))
										return (false, null);
									return (true, ___inst);
								}, null, null)));
								// _component_11 keeps the device stub for the DataContextChanged
								// handler below.
								__that._component_11 = __p1;
							})
								// End ElementStub
								
							)
							;
						})
							// End StackPanel
							
							.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
						{
						// The StackPanel completes creation only after all three of its children
						// are attached.
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
						__p1.CreationComplete();
					})
						);
					})
						// End Grid
						
					);
					// End __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTem.Build
					__rootInstance.__rootInstance = (
						r
						.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => 
					{
					// The Grid's own CreationComplete runs last, after every descendant has
					// completed, and the Grid becomes the builder's __rootInstance field.
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
					__p1.CreationComplete();
				})
					);
					// The 'as' check guards the event wiring. The root here is always a Grid, so
					// the check passes.
					global::Microsoft.UI.Xaml.FrameworkElement __rootInstanceFE = __rootInstance.__rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
					if (__rootInstanceFE != null)
					{
						// Loading calls __UpdateBindingsAndResources each time the row is about to
						// load, so that work repeats for every load cycle rather than once per
						// Build.
						__rootInstanceFE.Loading += __UpdateBindingsAndResources;
						// Unloaded calls __StopTracking, pairing each load with a matching stop.
						__rootInstanceFE.Unloaded += __StopTracking;
						// A realised link panel takes its stub's place, so the stub no longer inherits
						// the row's data context: a reused row hands it on, and Load follows the entry.
						__rootInstanceFE.DataContextChanged += (s, e) => _component_6.DataContext = _component_11.DataContext = s.DataContext;
					}
					// DependencyObject is the base for both the name-scope attachment and the
					// object reference below.
					if (__rootInstance.__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceDO)
					{
						// A root that already has a name scope keeps it, and __nameScope is then
						// neither attached nor given an owner.
						if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceDO) is null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceDO, __nameScope);
							__nameScope.Owner = __rootInstanceDO;
						}
						// AddObjectReference attaches this builder to the root element as an
						// object reference.
						global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceDO, this);
					}
					// Returns the same Grid held in the field, typed as UIElement for the caller.
					return (global::Microsoft.UI.Xaml.UIElement)__rootInstance.__rootInstance;
				}
			}

		}
	}
#pragma warning restore __WINUI_9041 // Extension API not available for parsing code #line hidden
}
