using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// The apply step of the generated MainPage markup: each overload runs the element's setup
/// callback (names, bindings, handlers, CreationComplete) and hands the element back so it can
/// be added where it was built. One delegate type per element type, as the generator emits them.
/// </summary>
internal static class MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions
{
    /// <summary>
    /// Each element type has its own delegate type, so each overload takes a callback typed to its
    /// element. The numbers are not contiguous (11 is followed by 19), and callers name these
    /// types, so renumbering them breaks those callers.
    /// </summary>
    public delegate void XamlApplyHandler0(Grid instance);
    public delegate void XamlApplyHandler1(HorizontalFlowPanel instance);
    public delegate void XamlApplyHandler2(HyperlinkButton instance);
    public delegate void XamlApplyHandler3(Button instance);
    public delegate void XamlApplyHandler4(FontIcon instance);
    public delegate void XamlApplyHandler5(Expander instance);
    public delegate void XamlApplyHandler6(TextBlock instance);
    public delegate void XamlApplyHandler7(StackPanel instance);
    public delegate void XamlApplyHandler8(TechnicalDetailsView instance);
    public delegate void XamlApplyHandler9(ProgressBar instance);
    public delegate void XamlApplyHandler10(Rectangle instance);
    public delegate void XamlApplyHandler11(Microsoft.UI.Xaml.ElementStub instance);
    public delegate void XamlApplyHandler19(Border instance);

    /// <summary>
    /// The handler runs synchronously before the instance is returned, so names, bindings and
    /// handlers are in place when the caller adds the element. A null handler throws here.
    /// </summary>
    public static Grid MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this Grid instance, XamlApplyHandler0 handler) { handler(instance); return instance; }
    public static HorizontalFlowPanel MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this HorizontalFlowPanel instance, XamlApplyHandler1 handler) { handler(instance); return instance; }
    public static HyperlinkButton MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this HyperlinkButton instance, XamlApplyHandler2 handler) { handler(instance); return instance; }
    public static Button MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this Button instance, XamlApplyHandler3 handler) { handler(instance); return instance; }
    public static FontIcon MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this FontIcon instance, XamlApplyHandler4 handler) { handler(instance); return instance; }
    public static Expander MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this Expander instance, XamlApplyHandler5 handler) { handler(instance); return instance; }
    public static TextBlock MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this TextBlock instance, XamlApplyHandler6 handler) { handler(instance); return instance; }
    public static StackPanel MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this StackPanel instance, XamlApplyHandler7 handler) { handler(instance); return instance; }
    public static TechnicalDetailsView MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this TechnicalDetailsView instance, XamlApplyHandler8 handler) { handler(instance); return instance; }
    public static ProgressBar MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this ProgressBar instance, XamlApplyHandler9 handler) { handler(instance); return instance; }
    public static Rectangle MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this Rectangle instance, XamlApplyHandler10 handler) { handler(instance); return instance; }
    /// <summary>
    /// For an ElementStub the callback receives the stub itself, not the element it may later be
    /// replaced with.
    /// </summary>
    public static Microsoft.UI.Xaml.ElementStub MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this Microsoft.UI.Xaml.ElementStub instance, XamlApplyHandler11 handler) { handler(instance); return instance; }
    public static Border MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(this Border instance, XamlApplyHandler19 handler) { handler(instance); return instance; }
}
