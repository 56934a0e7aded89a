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
		private sealed partial class gr
		{
			internal void drz(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsa(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsb(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsc(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsd(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sa1706fba4f9d1b4d]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dse(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsf(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsg(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S5d4b4965b38c3e51]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsh(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsi(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsj(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsk(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S7fc461167a62a4c7]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsl(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsm(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsn(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S0080d55d25353f17]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dso(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsp(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsq(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S821587f8d77b4968]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsr(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dss(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dst(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsu(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sf92e9f7869a45148]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsv(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S6ee8ee0bfd022938]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsw(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsx(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S65988c5433d44741]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsy(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dsz(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dta(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtb(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S58e37fa513428551]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtc(global::Microsoft.UI.Xaml.Controls.Grid __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtd(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sfb2ef7504812d8c2]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dte(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtf(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sc3025de3410b93b1]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtg(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dth(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sa73d79eeda76d0d0]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dti(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtj(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S64c16af7fa261006]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtk(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtl(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S5092d63074baff7b]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtm(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtn(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Se65c76aa764084b5]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dto(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtp(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S6dc046417bd7e468]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtq(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtr(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[Sf4854c5e0632a29a]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dts(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtt(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S904117e2dfdda1f1]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtu(ResponsiveColumnsPanel __p1) { global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
			internal void dtv(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "[S6b9409b836da7232]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay });global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);__p1.CreationComplete(); }
		}
	}
}
