#pragma warning disable 1591
#pragma warning disable 108
#pragma warning disable 219

namespace HotspotObserver
{
	public sealed partial class StatisticsView : global::Microsoft.UI.Xaml.Controls.UserControl
	{
	// HotspotObserver.StatisticsView
	private partial class __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public partial class __UseCon_ResΞ0_DatTem 
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///";
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///StatisticsView.xaml";
			private object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
		}
		public partial class __UseCon_ResΞ0_DatTem
      	{
		#region Named element and component (field) definitions
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Controls.FontIcon _component_0
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.FontIcon)(object)_component_0_Holder.Instance;
				}
				set
				{
					_component_0_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.TextBlock)(object)_component_1_Holder.Instance;
				}
				set
				{
					_component_1_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_2
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.TextBlock)(object)_component_2_Holder.Instance;
				}
				set
				{
					_component_2_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_3
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.TextBlock)(object)_component_3_Holder.Instance;
				}
				set
				{
					_component_3_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Controls.Border _component_4
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.Border)(object)_component_4_Holder.Instance;
				}
				set
				{
					_component_4_Holder.Instance = value;
				}
			}
		#endregion Named element and component (field) definitions
		#region Binding configuration methods
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
				global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_1);
				global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_2);
				global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_3);
			}
			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_1);
				global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_2);
				global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_3);
			}
			private static bool TryGetInstance_xBind_1(global::HotspotObserver.StatisticRow ___tctx, out object o)
			{
				o = default;
										o = ___tctx.Label;
				return true;
			}
			private static bool TryGetInstance_xBind_2(global::HotspotObserver.StatisticRow ___tctx, out object o)
			{
				o = default;
										o = ___tctx.Value;
				return true;
			}
			private static bool TryGetInstance_xBind_3(global::HotspotObserver.StatisticRow ___tctx, out object o)
			{
				o = default;
										o = ___tctx.Detail;
				return true;
			}
		#endregion Binding configuration methods
		#region Template building method
				public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
				{
					var __that = this;
					this.__ResourceOwner_1 = __ResourceOwner_1;
					var card = new global::Microsoft.UI.Xaml.Controls.Border{IsParsing = true, Padding = new global::Microsoft.UI.Xaml.Thickness(16.0), CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(12.0), BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1.0)};
					var content = new global::Microsoft.UI.Xaml.Controls.StackPanel{IsParsing = true, Spacing = 8.0};
					var header = new global::Microsoft.UI.Xaml.Controls.Grid{IsParsing = true};
					header.ColumnDefinitions.Add(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition{Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)});
					header.ColumnDefinitions.Add(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition{Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star)});
					header.ColumnSpacing = 8.0;

					var icon = new global::Microsoft.UI.Xaml.Controls.FontIcon();
					icon.IsParsing = true;
					icon.Glyph = "\uE9D9";
					header.Children.Add(global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.FontIcon>(global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(icon, (global::Microsoft.UI.Xaml.Controls.FontIcon __P_0) =>{
						__that._component_0 = __P_0;
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__P_0, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__P_0, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemControlHighlightAccentBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__P_0, "ms-appx:///StatisticsView.xaml");
						(__P_0 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
					})));

					header.Children.Add(global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock{IsParsing = true, TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap}, (global::Microsoft.UI.Xaml.Controls.TextBlock __P_0) =>{
						__that._component_1 = __P_0;
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__P_0, 1);
						__P_0.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter=(global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)}, (___b)=>global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx)=>{if (___ctx is not global::HotspotObserver.StatisticRow ___tctx)
												return (false, null);
											if (!TryGetInstance_xBind_1(___tctx, out var ___x))
												return (false, null);
											return (true, ___x);
										}
										, null, new string[]{"Label" }
										)));
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__P_0, "ms-appx:///StatisticsView.xaml");
						(__P_0 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
					})));

					content.Children.Add(global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(header, (global::Microsoft.UI.Xaml.Controls.Grid __P_0) =>{
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__P_0, "ms-appx:///StatisticsView.xaml");
						(__P_0 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
					})));

					content.Children.Add(global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock{IsParsing = true, FontSize = 30.0, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold}, (global::Microsoft.UI.Xaml.Controls.TextBlock __P_0) =>{
						__that._component_2 = __P_0;
						__P_0.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter=(global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)}, (___b)=>global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx)=>{if (___ctx is not global::HotspotObserver.StatisticRow ___tctx)
												return (false, null);
											if (!TryGetInstance_xBind_2(___tctx, out var ___x))
												return (false, null);
											return (true, ___x);
										}
										, null, new string[]{"Value" }
										)));
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__P_0, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "SystemControlHighlightAccentBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__P_0, "ms-appx:///StatisticsView.xaml");
						(__P_0 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
					})));

					content.Children.Add(global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock{IsParsing = true, TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap}, (global::Microsoft.UI.Xaml.Controls.TextBlock __P_0) =>{
						__that._component_3 = __P_0;
						__P_0.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{Mode=global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter=(global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)}, (___b)=>global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx)=>{if (___ctx is not global::HotspotObserver.StatisticRow ___tctx)
												return (false, null);
											if (!TryGetInstance_xBind_3(___tctx, out var ___x))
												return (false, null);
											return (true, ___x);
										}
										, null, new string[]{"Detail" }
										)));
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__P_0, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__P_0, "ms-appx:///StatisticsView.xaml");
						(__P_0 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
					})));

					card.Child = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(content, (global::Microsoft.UI.Xaml.Controls.StackPanel __P_0) =>{
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__P_0, "ms-appx:///StatisticsView.xaml");
						(__P_0 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
					}));

					__that.__rootInstance = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(global::HotspotObserver.Ubuntu.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions.StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(card, (global::Microsoft.UI.Xaml.Controls.Border __P_0) =>{
						__that._component_4 = __P_0;
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__P_0, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "ControlStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__P_0, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "ControlFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__P_0, "ms-appx:///StatisticsView.xaml");
						(__P_0 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
					}));
					if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __fe_rootInstance)
					{
						__fe_rootInstance.Loading += __UpdateBindingsAndResources;
						__fe_rootInstance.Unloaded += __StopTracking;
					}
					global::Microsoft.UI.Xaml.DependencyObject __dependencyObject_rootInstance = __rootInstance;
					if (__dependencyObject_rootInstance != null)
					{
						if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(((global::Microsoft.UI.Xaml.DependencyObject)__dependencyObject_rootInstance)) == null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(((global::Microsoft.UI.Xaml.DependencyObject)__dependencyObject_rootInstance), this.__nameScope);
							this.__nameScope.Owner = __dependencyObject_rootInstance;
						}
						global::Uno.UI.FrameworkElementHelper.AddObjectReference(__dependencyObject_rootInstance, this);
					}
					return __rootInstance;
				}
		#endregion Template building method
		}
	}
	}
}
#pragma warning restore 1591
#pragma warning restore 108
#pragma warning restore 219
