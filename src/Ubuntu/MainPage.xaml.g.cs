#pragma warning disable 1591,CS0169,CS0649

#pragma warning disable 105 // IDE

namespace HotspotObserver.Ubuntu
{
    partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
    {
		partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
		{
			partial class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTem
			{
				public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
				{
					__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTem __that = this;
					this.__ResourceOwner_1 = __ResourceOwner_1;
					__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTem __dataTemplateComponent = this;

					// Initializing Grid
					__dataTemplateComponent.__rootInstance = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.Grid
					{
						IsParsing = true,
						ColumnSpacing = 12,
						HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
						ColumnDefinitions =
						{
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
							{
								Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)
							}),
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
							{
								Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)
							}),
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
							{
								Width = new global::Microsoft.UI.Xaml.GridLength(2, global::Microsoft.UI.Xaml.GridUnitType.Star)
							}),
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
							{
								Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
								MaxWidth = 400
							})
						},
						Children =
						{
							// Initializing StackPanel
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
							{
								IsParsing = true,
								Spacing = 2,
								Children =
								{
									// Initializing HorizontalFlowPanel
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::HotspotObserver.HorizontalFlowPanel
									{
										IsParsing = true,
										Spacing = 4,
										Children =
										{
											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
												TextDecorations = global::Windows.UI.Text.TextDecorations.Underline,
												IsTextSelectionEnabled = true
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__that._component_0 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_1(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "PrimaryIdentityDisplay" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing StackPanel
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
											{
												IsParsing = true,
												Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
												Spacing = 4,
												Children =
												{
													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "["
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing HyperlinkButton
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
													{
														IsParsing = true
													}, (global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1) =>
													{
														__that._component_1 = __p1;
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sd696a35bdd1883da]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});
														__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
														}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_2(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, (string[])null)));
														global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineHyperlinkButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S171bf2a0924f8562]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});

														var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
														__p1.Click += __clickHandler.Invoke;

														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "|"
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing HyperlinkButton
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
													{
														IsParsing = true
													}, (global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1) =>
													{
														__that._component_2 = __p1;
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S21e49eb2b299c9f7]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});
														__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
														}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_3(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, (string[])null)));
														global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineHyperlinkButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S311c95e3fd4be516]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});

														var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
														__p1.Click += __clickHandler.Invoke;

														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "|"
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing HyperlinkButton
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
													{
														IsParsing = true
													}, (global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1) =>
													{
														__that._component_3 = __p1;
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S8ce46267c8c80672]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});
														__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
														}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_4(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, (string[])null)));
														global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineHyperlinkButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S8bde46cd654ea159]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});

														var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
														__p1.Click += __clickHandler.Invoke;

														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "]"
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													}))
												}
											}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
											{
												__that._component_4 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_5(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "PrimaryIdentityLinkVisibility" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											}))
										}
									}, (global::HotspotObserver.HorizontalFlowPanel __p1) =>
									{
										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing HorizontalFlowPanel
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::HotspotObserver.HorizontalFlowPanel
									{
										IsParsing = true,
										Spacing = 4,
										Children =
										{
											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
												TextDecorations = global::Windows.UI.Text.TextDecorations.Underline,
												IsTextSelectionEnabled = true
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__that._component_5 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_6(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "DeviceIDDisplay" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing StackPanel
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
											{
												IsParsing = true,
												Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
												Spacing = 4,
												Children =
												{
													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "["
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing HyperlinkButton
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
													{
														IsParsing = true
													}, (global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1) =>
													{
														__that._component_6 = __p1;
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sd696a35bdd1883da]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});
														__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
														}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_7(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, (string[])null)));
														global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineHyperlinkButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sa3bd302eb6d8b46e]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});

														var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
														__p1.Click += __clickHandler.Invoke;

														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "|"
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing HyperlinkButton
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
													{
														IsParsing = true
													}, (global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1) =>
													{
														__that._component_7 = __p1;
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S21e49eb2b299c9f7]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});
														__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
														}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_8(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, (string[])null)));
														global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineHyperlinkButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Se3f649c5cf453209]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});

														var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
														__p1.Click += __clickHandler.Invoke;

														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "|"
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing HyperlinkButton
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
													{
														IsParsing = true
													}, (global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1) =>
													{
														__that._component_8 = __p1;
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S8ce46267c8c80672]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});
														__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
														}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_9(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, (string[])null)));
														global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineHyperlinkButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
															Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sf80102bce339a1d7]",
															Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
															Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
														});

														var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
														__p1.Click += __clickHandler.Invoke;

														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													})),

													// Initializing TextBlock
													global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														Text = "]"
													}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
													{
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
														__p1.CreationComplete();
													}))
												}
											}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
											{
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											}))
										}
									}, (global::HotspotObserver.HorizontalFlowPanel __p1) =>
									{
										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing HorizontalFlowPanel
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::HotspotObserver.HorizontalFlowPanel
									{
										IsParsing = true,
										Spacing = 0,
										Children =
										{
											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Opacity = 0.7
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sad54e7b0df60297c]",
													Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Margin = new global::Microsoft.UI.Xaml.Thickness(3, 0, 0, 0)
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__that._component_9 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"NetworkOnlineCategoryWord",
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
													Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
												});
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_10(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "NetworkOnlineCategoryBrush" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Opacity = 0.7
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S4f18a0bf3afc80f7]",
													Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Margin = new global::Microsoft.UI.Xaml.Thickness(3, 0, 0, 0)
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__that._component_10 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"NetworkObservedCategoryWord",
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
													Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
												});
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_11(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "NetworkObservedCategoryBrush" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											}))
										}
									}, (global::HotspotObserver.HorizontalFlowPanel __p1) =>
									{
										__that._component_11 = __p1;
										__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_12(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "NetworkCategoryVisibility" })));

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing HorizontalFlowPanel
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::HotspotObserver.HorizontalFlowPanel
									{
										IsParsing = true,
										Spacing = 0,
										Children =
										{
											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Opacity = 0.7
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sd444f62f93b0e888]",
													Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Margin = new global::Microsoft.UI.Xaml.Thickness(3, 0, 0, 0)
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__that._component_12 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"DeviceOnlineCategoryWord",
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
													Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
												});
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_13(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "DeviceOnlineCategoryBrush" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Opacity = 0.7
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S4f18a0bf3afc80f7]",
													Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												});

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing TextBlock
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												FontSize = 12,
												Margin = new global::Microsoft.UI.Xaml.Thickness(3, 0, 0, 0)
											}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
											{
												__that._component_13 = __p1;
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
													Path = (global::Microsoft.UI.Xaml.PropertyPath)"DeviceObservedCategoryWord",
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
													Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
												});
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_14(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "DeviceObservedCategoryBrush" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											}))
										}
									}, (global::HotspotObserver.HorizontalFlowPanel __p1) =>
									{
										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing Expander
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.Expander
									{
										IsParsing = true,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
										HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
										Content = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::HotspotObserver.TechnicalDetailsView
										{
											IsParsing = true
										}, (global::HotspotObserver.TechnicalDetailsView __p1) =>
										{
											__p1.SetBinding(global::HotspotObserver.TechnicalDetailsView.DetailsProperty, new global::Microsoft.UI.Xaml.Data.Binding{
												Path = (global::Microsoft.UI.Xaml.PropertyPath)"ServicesDisplay",
												Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
											});

											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
											__p1.CreationComplete();
										}))
									}, (global::Microsoft.UI.Xaml.Controls.Expander __p1) =>
									{
										__that._component_14 = __p1;
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
										}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_15(___item, out object ___value) ? (true, ___value) : (false, default(object))), new global::System.Action<object, object>((___ctx, __value) =>
										{
											if (___ctx is global::HotspotObserver.DeviceListItem ___item)
											{
												TrySetInstance_xBind_15(___item, __value);
											}
										}), new string[] { "IsTechnicalDetailsExpanded" })));
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Expander.HeaderProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S565059cfced99970]",
											Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										});
										__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_16(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "ServicesVisibility" })));

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing TextBlock
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
									{
										IsParsing = true,
										FontSize = 12,
										Opacity = 0.7,
										IsTextSelectionEnabled = true
									}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
									{
										__that._component_15 = __p1;
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"NetworkPresenceDisplay",
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
											Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
										});
										__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_17(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "NetworkPresenceVisibility" })));

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing TextBlock
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
									{
										IsParsing = true,
										FontSize = 12,
										Opacity = 0.7,
										IsTextSelectionEnabled = true
									}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
									{
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"DevicePresenceDisplay",
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
											Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
										});

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									}))
								}
							}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
							{
								global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);

								global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
								__p1.CreationComplete();
							})),

							// Initializing StackPanel
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
							{
								IsParsing = true,
								Spacing = 6,
								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
								Children =
								{
									// Initializing FontIcon
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon
									{
										IsParsing = true,
										Glyph = "\uE8E1"
									}, (global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
									{
										__that._component_16 = __p1;
										global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing TextBlock
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
									{
										IsParsing = true,
										FontSize = 24,
										FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center
									}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
									{
										__that._component_17 = __p1;
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"RecommendationDisplay",
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
											Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
										});
										global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "AccentTextFillColorPrimaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing TextBlock
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
									{
										IsParsing = true,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center
									}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
									{
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S9f29530464f730bd]",
											Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										});

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									}))
								}
							}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
							{
								__that._component_18 = __p1;
								global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
								__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
									Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
								}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_18(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "RecommendationVisibility" })));
								__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
									Path = (global::Microsoft.UI.Xaml.PropertyPath)"RecommendationDescription",
									Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
									Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
								});

								global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
								__p1.CreationComplete();
							})),

							// Initializing StackPanel
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
							{
								IsParsing = true,
								Width = 190,
								Spacing = 8,
								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
								HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
								Children =
								{
									// Initializing StackPanel
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
									{
										IsParsing = true,
										Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
										Spacing = 6,
										Height = 64,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
										VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom,
										Children =
										{
											// Initializing Rectangle
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Shapes.Rectangle
											{
												IsParsing = true,
												Width = 22,
												Height = 16,
												RadiusX = 3,
												RadiusY = 3,
												VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom
											}, (global::Microsoft.UI.Xaml.Shapes.Rectangle __p1) =>
											{
												__that._component_19 = __p1;
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, "SystemControlHighlightAccentBrush", isThemeResourceExtension: true, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.OpacityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_19(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "SignalBar1Opacity" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing Rectangle
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Shapes.Rectangle
											{
												IsParsing = true,
												Width = 22,
												Height = 32,
												RadiusX = 3,
												RadiusY = 3,
												VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom
											}, (global::Microsoft.UI.Xaml.Shapes.Rectangle __p1) =>
											{
												__that._component_20 = __p1;
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, "SystemControlHighlightAccentBrush", isThemeResourceExtension: true, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.OpacityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_20(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "SignalBar2Opacity" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing Rectangle
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Shapes.Rectangle
											{
												IsParsing = true,
												Width = 22,
												Height = 48,
												RadiusX = 3,
												RadiusY = 3,
												VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom
											}, (global::Microsoft.UI.Xaml.Shapes.Rectangle __p1) =>
											{
												__that._component_21 = __p1;
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, "SystemControlHighlightAccentBrush", isThemeResourceExtension: true, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.OpacityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_21(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "SignalBar3Opacity" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											})),

											// Initializing Rectangle
											global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Shapes.Rectangle
											{
												IsParsing = true,
												Width = 22,
												Height = 64,
												RadiusX = 3,
												RadiusY = 3,
												VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom
											}, (global::Microsoft.UI.Xaml.Shapes.Rectangle __p1) =>
											{
												__that._component_22 = __p1;
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, "SystemControlHighlightAccentBrush", isThemeResourceExtension: true, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.OpacityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
													Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
												}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_22(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "SignalBar4Opacity" })));

												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
												__p1.CreationComplete();
											}))
										}
									}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
									{
										__p1.SetBinding(global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"SignalDisplay",
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
											Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
										});

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing ProgressBar
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.ProgressBar
									{
										IsParsing = true,
										Minimum = -100,
										Maximum = -20,
										Height = 8,
										Width = 180,
										IsIndeterminate = false
									}, (global::Microsoft.UI.Xaml.Controls.ProgressBar __p1) =>
									{
										__that._component_23 = __p1;
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_23(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "SignalMeterValue" })));
										__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_24(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, new string[] { "SignalMeterVisibility" })));
										__p1.SetBinding(global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"SignalDisplay",
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
											Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
										});
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S251fec21bb3b46d9]",
											Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										});

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing TextBlock
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
									{
										IsParsing = true,
										FontSize = 16,
										FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
										TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Center,
										TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap
									}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
									{
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"SignalDisplay",
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
											Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
										});

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									}))
								}
							}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
							{
								global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
								__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
									Path = (global::Microsoft.UI.Xaml.PropertyPath)"SignalDisplay",
									Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
									Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
								});

								global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
								__p1.CreationComplete();
							})),

							// Initializing HorizontalFlowPanel
							global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::HotspotObserver.HorizontalFlowPanel
							{
								IsParsing = true,
								Spacing = 8,
								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
								Children =
								{
									// Initializing Button
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button
									{
										IsParsing = true,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
										Content = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
										{
											IsParsing = true,
											Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
											Spacing = 8,
											Children =
											{
												// Initializing FontIcon
												global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon
												{
													IsParsing = true,
													Glyph = "\uE9D9"
												}, (global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
												{
													__that._component_24 = __p1;
													global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);

													global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
													__p1.CreationComplete();
												})),

												// Initializing TextBlock
												global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
												{
													IsParsing = true
												}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
												{
													__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
														Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sa656107e99c71dea]",
														Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
														Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
													});

													global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
													__p1.CreationComplete();
												}))
											}
										}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
										{
											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
											__p1.CreationComplete();
										}))
									}, (global::Microsoft.UI.Xaml.Controls.Button __p1) =>
									{
										__that._component_25 = __p1;
										__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Microsoft.UI.Xaml.Data.Binding{
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime
										}, ___b => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, (object)null, new global::System.Func<object, (bool, object)>(___ctx => ___ctx is global::HotspotObserver.DeviceListItem ___item && TryGetInstance_xBind_25(___item, out object ___value) ? (true, ___value) : (false, default(object))), (global::System.Action<object, object>)null, (string[])null)));
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S3ba2fe4914489004]",
											Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										});

										var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ0_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
										__p1.Click += __clickHandler.Invoke;
										__p1.SetBinding(global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sa656107e99c71dea]",
											Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										});

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing Button
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button
									{
										IsParsing = true,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
										Content = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel
										{
											IsParsing = true,
											Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
											Spacing = 8,
											Children =
											{
												// Initializing FontIcon
												global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon
												{
													IsParsing = true,
													Glyph = "\uE774"
												}, (global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
												{
													__that._component_26 = __p1;
													global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);

													global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
													__p1.CreationComplete();
												})),

												// Initializing TextBlock
												global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
												{
													IsParsing = true
												}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
												{
													__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
														Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S1a2303ede07493ac]",
														Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
														Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
													});

													global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
													__p1.CreationComplete();
												}))
											}
										}, (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
										{
											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
											__p1.CreationComplete();
										}))
									}, (global::Microsoft.UI.Xaml.Controls.Button __p1) =>
									{
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"ConnectToolTip",
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
											Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::System.Object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
										});

										var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ1_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
										__p1.Click += __clickHandler.Invoke;
										__p1.SetBinding(global::Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S1a2303ede07493ac]",
											Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										});

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									})),

									// Initializing Button
									global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button
									{
										IsParsing = true,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
										Content = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.Grid
										{
											IsParsing = true,
											ColumnDefinitions =
											{
												new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
												{
													Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)
												},
												new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
												{
													Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star)
												}
											},
											ColumnSpacing = 8,
											Children =
											{
												// Initializing FontIcon
												global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon
												{
													IsParsing = true,
													Glyph = "\uE8BB"
												}, (global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
												{
													__that._component_27 = __p1;
													global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "InlineIconStyle", isThemeResourceExtension: false, isHotReloadSupported: false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);

													global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
													__p1.CreationComplete();
												})),

												// Initializing TextBlock
												global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties(MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock
												{
													IsParsing = true
												}, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
												{
													global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
													__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{
														Path = (global::Microsoft.UI.Xaml.PropertyPath)"[Sfce77c34d3fec987]",
														Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
														Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
													});

													global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
													__p1.CreationComplete();
												}))
											}
										}, (global::Microsoft.UI.Xaml.Controls.Grid __p1) =>
										{
											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
											__p1.CreationComplete();
										}))
									}, (global::Microsoft.UI.Xaml.Controls.Button __p1) =>
									{
										__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{
											Path = (global::Microsoft.UI.Xaml.PropertyPath)"[S9900ed1df197b8f7]",
											Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
											Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
										});

										var __clickHandler = new __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ2_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
										__p1.Click += __clickHandler.Invoke;

										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
										__p1.CreationComplete();
									}))
								}
							}, (global::HotspotObserver.HorizontalFlowPanel __p1) =>
							{
								global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 3);

								global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
								__p1.CreationComplete();
							}))
						}
					}, (global::Microsoft.UI.Xaml.Controls.Grid __p1) =>
					{
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");
						__p1.CreationComplete();
					}));

					if (__rootInstance as global::Microsoft.UI.Xaml.FrameworkElement is { } __fe)
					{
						__fe.Loading += __UpdateBindingsAndResources;
						__fe.Unloaded += __StopTracking;
					}
					if (__rootInstance is { } __de)
					{
						if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__de) is null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__de, __nameScope);
							__nameScope.Owner = __de;
						}

						global::Uno.UI.FrameworkElementHelper.AddObjectReference(__de, this);
					}
					return __rootInstance;
				}
			}
		}
    }
}
