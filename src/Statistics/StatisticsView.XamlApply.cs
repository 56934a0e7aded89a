using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// The apply step the generated StatisticsView template builders call: each overload runs the element's setup callback
/// (bindings, handlers, CreationComplete) and hands the element back. One delegate type per element type.
/// </summary>
internal static class StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47XamlApplyExtensions
{
    /// <summary>
    /// The handler types are distinct per element type, so a lambda written with a typed parameter
    /// picks exactly one overload below.
    /// </summary>
    public delegate void XamlApplyHandler0(Grid instance);
    public delegate void XamlApplyHandler1(Image instance);
    public delegate void XamlApplyHandler2(TextBlock instance);
    public delegate void XamlApplyHandler3(FontIcon instance);
    public delegate void XamlApplyHandler4(Border instance);
    public delegate void XamlApplyHandler7(StackPanel instance);
    public delegate void XamlApplyHandler8(Button instance);

    /// <summary>
    /// Each overload runs the handler synchronously and only then returns the same instance, so a
    /// builder adds an element to its parent already configured. If the handler throws, the element
    /// is never returned or added.
    /// </summary>
    public static Grid StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(this Grid instance, XamlApplyHandler0 handler) { handler(instance); return instance; }
    public static Image StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(this Image instance, XamlApplyHandler1 handler) { handler(instance); return instance; }
    public static TextBlock StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(this TextBlock instance, XamlApplyHandler2 handler) { handler(instance); return instance; }
    public static FontIcon StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(this FontIcon instance, XamlApplyHandler3 handler) { handler(instance); return instance; }
    public static Border StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(this Border instance, XamlApplyHandler4 handler) { handler(instance); return instance; }
    public static StackPanel StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(this StackPanel instance, XamlApplyHandler7 handler) { handler(instance); return instance; }
    public static Button StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47_XamlApply(this Button instance, XamlApplyHandler8 handler) { handler(instance); return instance; }
}
