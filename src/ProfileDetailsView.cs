/*
 * Configures the controls of a profile details view after they have been created. Each Build
 * method receives one control. It stores the control in a field on __that, and many also register
 * it by name in the view's name scope. It then applies styles and theme brushes through the
 * resource resolver and binds properties either to the data context or to the "LocalizedStrings"
 * resource. Three of them attach click handlers that are given the view's WeakReference. Every
 * method ends with SetBaseUri and then CreationComplete, so every binding, style and handler is in
 * place before the control is marked complete. The nested interface declares the five operations a
 * bindings object for this view must offer.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace HotspotObserver
{
    public sealed partial class ProfileDetailsView : global::Microsoft.UI.Xaml.Controls.UserControl
    {
		private sealed partial class NamedElementBuilder
		{
			/// <summary>
			/// Content and tooltip bind one-way to indexed paths on the object resolved as
			/// "LocalizedStrings", so the text tracks that object's change notifications rather
			/// than the data context. The empty Binding on Tag has no path or source, so Tag
			/// receives the button's data context object itself. The click handler is constructed
			/// from the view's WeakReference rather than the view, so the Click subscription on the
			/// button keeps no strong reference back to the view.
			/// </summary>
			internal void BuildInlineHyperlink(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{ __that._component_5 = __p1;{ __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "[S8ce46267c8c80672]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); __p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding()); global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineHyperlinkButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "[Sf80102bce339a1d7]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });ProfileDetailsView.__ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler clickHandler0 = new ProfileDetailsView.__ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this.view).WeakReference);  __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(clickHandler0.Invoke); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// The panel is registered as "ProfileAddressDetails" and stored in the same-named
			/// field before its bindings are set. Visibility binds one-way to AddressVisibility on
			/// the data context, so the whole address panel and its children show or hide with that
			/// one property.
			/// </summary>
			internal void BuildProfileAddressDetails(global::HotspotObserver.HorizontalFlowPanel __p1)
			{ this.view.__nameScope.RegisterName("ProfileAddressDetails", __p1); __that.ProfileAddressDetails = __p1;{ __p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "AddressVisibility", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// IsExpanded is bound TwoWay to IsTechnicalDetailsExpanded, so the user opening or
			/// closing the expander writes back to the data context, and a change in the data
			/// context opens or closes it. The header text comes from the localized strings source.
			/// Visibility follows ServicesVisibility, so the expander can be hidden no matter what
			/// its expanded state is.
			/// </summary>
			internal void BuildProfileTechnicalDetails(global::Microsoft.UI.Xaml.Controls.Expander __p1)
			{ this.view.__nameScope.RegisterName("ProfileTechnicalDetails", __p1); __that.ProfileTechnicalDetails = __p1;{ __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "IsTechnicalDetailsExpanded", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay }); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Expander.HeaderProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "[S75a1bd884e6e44a7]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); __p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "ServicesVisibility", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// This element only gets a name, a field and a base URI, with no bindings or styles.
			/// Any content or data flow it shows is set up elsewhere.
			/// </summary>
			internal void BuildProfileIdentity(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
			{ this.view.__nameScope.RegisterName("ProfileIdentity", __p1); __that.ProfileIdentity = __p1;{ global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// The icon is kept in _component_6 and styled with "InlineIconStyle".
			/// isThemeResourceExtension is false here, whereas the card brushes in BuildDetailsCard
			/// pass true.
			/// </summary>
			internal void BuildComponent6Icon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1)
			{ __that._component_6 = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// Grid.SetRow(…, 1) places the editor in row 1 of its parent grid. The row index has
			/// effect only when the parent is a Grid. UpdateSourceTrigger.PropertyChanged pushes
			/// each text change to Annotation immediately. Without it, the two-way TextBox.Text
			/// binding would write back only when the box loses focus. The tooltip comes from the
			/// localized strings source.
			/// </summary>
			internal void BuildProfileAnnotationEditor(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{ this.view.__nameScope.RegisterName("ProfileAnnotationEditor", __p1); __that.ProfileAnnotationEditor = __p1;{ global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 1); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Annotation", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay, UpdateSourceTrigger = global::Microsoft.UI.Xaml.Data.UpdateSourceTrigger.PropertyChanged }); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "[S0666344d0446120c]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// This follows the same pattern as the other inline icons: it is stored in
			/// _component_7 and styled with "InlineIconStyle".
			/// </summary>
			internal void BuildComponent7Icon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1)
			{ __that._component_7 = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// This button is neither stored in a field nor registered by name, so code can reach
			/// it only through the visual tree or through its click handler. As with the inline
			/// hyperlink, Tag receives the data context object through an empty Binding.
			/// AutomationProperties.Name is bound to a localized string, which gives assistive
			/// technology a name for the button. The click handler holds only the view's
			/// WeakReference.
			/// </summary>
			internal void BuildFirstActionButton(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{ { __p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding()); ProfileDetailsView.__ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ0_But_Cli_Click_Handler clickHandler1 = new ProfileDetailsView.__ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ0_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this.view).WeakReference);  __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(clickHandler1.Invoke); __p1.SetBinding(global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "[Sa656107e99c71dea]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// This icon is stored in _component_8 and styled with "InlineIconStyle".
			/// </summary>
			internal void BuildComponent8Icon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1)
			{ __that._component_8 = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// IsChecked is bound TwoWay to Important, so checking the box writes back to the data
			/// context. The tooltip differs from the others here. Its value comes from
			/// ImportantToolTip on the data context and is passed through the resource resolved as
			/// "LocalizedText". That resource is explicitly cast to IValueConverter, so a resource
			/// of another type would throw InvalidCastException at build time.
			/// </summary>
			internal void BuildImportantCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
			{ __that._component_9 = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "BinaryOptionCheckBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Important", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay }); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "ImportantToolTip", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText",typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_) }); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// This icon is stored in _component_10 and styled with "InlineIconStyle".
			/// </summary>
			internal void BuildComponent10Icon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1)
			{ __that._component_10 = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// This mirrors BuildImportantCheckBox. IsChecked is bound TwoWay to Ignored, and the
			/// tooltip is IgnoredToolTip converted through "LocalizedText". It is stored in
			/// _component_11.
			/// </summary>
			internal void BuildIgnoredCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
			{ __that._component_11 = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "BinaryOptionCheckBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Ignored", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay }); __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "IgnoredToolTip", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText",typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_) }); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// This icon is stored in _component_12 and styled with "InlineIconStyle".
			/// </summary>
			internal void BuildComponent12Icon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1)
			{ __that._component_12 = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// Unlike BuildFirstActionButton, this button binds no Tag and sets a localized tooltip
			/// rather than an automation name. Its click handler, clickHandler2, is still built
			/// from the view's WeakReference.
			/// </summary>
			internal void BuildLastActionButton(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{ { __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "[Safb52c4a3475905c]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); ProfileDetailsView.__ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ3_But_Cli_Click_Handler clickHandler2 = new ProfileDetailsView.__ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ3_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this.view).WeakReference);  __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(clickHandler2.Invoke); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// Grid.SetRow(…, 2) puts the action panel in row 2. If it shares a parent Grid with
			/// the annotation editor, it sits directly below the editor's row 1.
			/// </summary>
			internal void BuildProfileActions(global::HotspotObserver.HorizontalFlowPanel __p1)
			{ this.view.__nameScope.RegisterName("ProfileActions", __p1); __that.ProfileActions = __p1;{ global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 2); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// AutomationProperties.Name on the root grid binds one-way to KeyDisplay. The
			/// accessible name of the whole details area therefore changes whenever the data
			/// context's KeyDisplay changes.
			/// </summary>
			internal void BuildDetailsRoot(global::Microsoft.UI.Xaml.Controls.Grid __p1)
			{ this.view.__nameScope.RegisterName("DetailsRoot", __p1); __that.DetailsRoot = __p1;{ __p1.SetBinding(global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "KeyDisplay", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay }); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// With horizontal scrolling Disabled, the scroll viewer gives its content only the
			/// viewport width, so content has to fit or wrap instead of scrolling sideways.
			/// Vertical is Auto, so the vertical bar appears only when the content is taller than
			/// the viewport.
			/// </summary>
			internal void BuildDetailsScroll(global::Microsoft.UI.Xaml.Controls.ScrollViewer __p1)
			{ this.view.__nameScope.RegisterName("DetailsScroll", __p1); __that.DetailsScroll = __p1;{ global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetHorizontalScrollBarVisibility(__p1, global::Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Disabled); global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollBarVisibility(__p1, global::Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Auto); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// The same Border is assigned to both _component_13 and DetailsCard. The border and
			/// background brushes are applied with isThemeResourceExtension true. Every other
			/// ApplyResource call in this class passes false, which makes these two brushes the
			/// only theme-resource lookups here.
			/// </summary>
			internal void BuildDetailsCard(global::Microsoft.UI.Xaml.Controls.Border __p1)
			{ __that._component_13 = __p1;this.view.__nameScope.RegisterName("DetailsCard", __p1); __that.DetailsCard = __p1;{ global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_); global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
			/// <summary>
			/// The host grid is registered as "DetailsHost" and stored in its field. Beyond that,
			/// it only gets its base URI before CreationComplete.
			/// </summary>
			internal void BuildDetailsHost(global::Microsoft.UI.Xaml.Controls.Grid __p1)
			{ this.view.__nameScope.RegisterName("DetailsHost", __p1); __that.DetailsHost = __p1;{ global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5); __p1.CreationComplete();}
			}
		}
		/// <summary>
		/// This is the contract for the view's bindings object. It is nested privately, so only
		/// code inside ProfileDetailsView can name it. No implementation appears here, so the
		/// behaviour of each call is fixed by whichever class implements it.
		/// </summary>
		private interface IProfileDetailsView_Bindings
		{
			void Initialize();
			void Update();
			void UpdateResources();
			void StopTracking();
			/// <summary>
			/// NotifyXLoad takes an element name as a string.
			/// </summary>
			void NotifyXLoad(string name);
		}
	}
}
