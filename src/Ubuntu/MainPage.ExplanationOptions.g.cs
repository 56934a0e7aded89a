using System.ComponentModel;
using System.IO;
using HotspotObserver.Ubuntu;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Uno.Disposables;
namespace HotspotObserver.Ubuntu
{
	public sealed partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
	{
		private sealed partial class OptionsLayoutSetup
		{
			internal void ApplyExplanation1HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation1Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation2InnerPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation2Panel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation2Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sa1706fba4f9d1b4d]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation3HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation3Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation3Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S5d4b4965b38c3e51]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation4HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation4InnerPanel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation4Panel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation4Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S7fc461167a62a4c7]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation5HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation5Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation5Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S0080d55d25353f17]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation6HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation6Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation6Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S821587f8d77b4968]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation7HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation7InnerPanel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation7Panel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation8FirstText(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sf92e9f7869a45148]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation8SecondText(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S6ee8ee0bfd022938]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation8Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation9Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S65988c5433d44741]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation9Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation10Panel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanationsPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation10Label(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S58e37fa513428551]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation10HeadingGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation11Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sfb2ef7504812d8c2]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation11Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation12Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sc3025de3410b93b1]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation12Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation13Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sa73d79eeda76d0d0]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation13Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation14Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S64c16af7fa261006]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation14Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation15Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S5092d63074baff7b]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation15Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation16Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Se65c76aa764084b5]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation16Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation17Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S6dc046417bd7e468]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation17Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation18Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sf4854c5e0632a29a]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation18Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation19Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S904117e2dfdda1f1]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation19Panel(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void ApplyExplanation20Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S6b9409b836da7232]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
		}
	}
}
