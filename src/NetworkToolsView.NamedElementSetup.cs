/*
 * Connects the named elements of the network tools view to the fields, name scope, resources and
 * handlers the view relies on. Each Set method takes one element and stores it in a field on
 * __that. All but the two heading methods also register it by name in view's name scope. Then,
 * depending on the element, the method applies a style or brush from the application resources,
 * binds text to the shared "LocalizedStrings" resource, sets a grid column and attaches a click or
 * change handler on view.
 */
namespace HotspotObserver;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

public sealed partial class NetworkToolsView : UserControl
{
    private sealed partial class NamedElementSetup
    {
        /// <summary>
        /// Looks the key up in the application-wide resource dictionary and casts directly. A
        /// resource stored under the key with a different type makes the cast throw
        /// InvalidCastException instead of yielding null.
        /// </summary>
        private static T Resource<T>(string key) => (T)Application.Current.Resources[key];

        /// <summary>
        /// A bracketed path such as "[Sabc]" is indexer syntax, so the binding reads the
        /// LocalizedStrings resource through its indexer with that key. OneWay lets changes raised
        /// by that source flow to the target but never writes edits back. A new Binding is built
        /// per call, and the source is fetched at call time.
        /// </summary>
        private static Binding LocalizedBinding(string path) => new Binding
        {
            Path = new PropertyPath(path),
            Source = Application.Current.Resources["LocalizedStrings"],
            Mode = BindingMode.OneWay
        };

        /// <summary>
        /// Names go into the scope held by view, so each name must be unique within it or the
        /// registration conflicts.
        /// </summary>
        private void Register(string name, FrameworkElement element)
        {
            view.__nameScope.RegisterName(name, element);
        }

        internal void SetHeadingIcon(FontIcon icon)
        {
            // The heading icon and border are stored only in these fields and are given no name in
            // the scope, so a lookup by name does not find them.
            __that._component_0 = icon;
            icon.Style = Resource<Style>("PageHeadingIconStyle");
        }

        internal void SetHeadingBorder(Border border)
        {
            __that._component_1 = border;
            border.Background = Resource<Brush>("ControlFillColorSecondaryBrush");
        }

        internal void SetToolTitleText(TextBlock text)
        {
            // The title text is stored twice: in _component_2 here and in ToolTitleText below,
            // after it is registered under its name.
            __that._component_2 = text;
            Register("ToolTitleText", text);
            __that.ToolTitleText = text;
            // Column indices are zero-based, so 1 places the title in the second column. The
            // attached value only has an effect when the parent is a Grid.
            Grid.SetColumn(text, 1);
            text.Style = Resource<Style>("PageTitleTextStyle");
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Se2c07a5ea06254e5]"));
        }

        internal void SetToolDescriptionText(TextBlock text)
        {
            Register("ToolDescriptionText", text);
            __that.ToolDescriptionText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S1ba3c1dffd57d04f]"));
        }

        internal void SetGuidanceInfoBar(InfoBar infoBar)
        {
            Register("GuidanceInfoBar", infoBar);
            __that.GuidanceInfoBar = infoBar;
        }

        internal void SetHostTextBox(TextBox textBox)
        {
            Register("HostTextBox", textBox);
            __that.HostTextBox = textBox;
            // Text starts out empty so the placeholder shows until a host is typed. The
            // TextChanged handler is attached after this, so the initial value applied here may
            // not reach it.
            textBox.Text = string.Empty;
            textBox.TextChanged += view.HostTextBox_TextChanged;
            // The placeholder comes from the localized key and is not used as the host text.
            textBox.SetBinding(TextBox.PlaceholderTextProperty, LocalizedBinding("[S70cc79f13fb5d742]"));
            // Screen readers use this bound name for the box, separately from the placeholder
            // text.
            textBox.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[S8974a4587e22f33e]"));
        }

        internal void SetHostHintText(TextBlock text)
        {
            Register("HostHintText", text);
            __that.HostHintText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S5a89e19e79e33cbf]"));
        }

        internal void SetHostSection(StackPanel panel)
        {
            Register("HostSection", panel);
            __that.HostSection = panel;
        }

        internal void SetDnsInvestigationBox(ComboBox comboBox)
        {
            Register("DnsInvestigationBox", comboBox);
            __that.DnsInvestigationBox = comboBox;
            comboBox.SetBinding(ComboBox.HeaderProperty, LocalizedBinding("[S5502719084e4cd5a]"));
            // The handler is attached after the header binding. Any selection made on the box
            // before this line does not raise it.
            comboBox.SelectionChanged += view.DnsInvestigationBox_SelectionChanged;
        }

        internal void SetDnsRecordTypeBox(ComboBox comboBox)
        {
            Register("DnsRecordTypeBox", comboBox);
            __that.DnsRecordTypeBox = comboBox;
            comboBox.SetBinding(ComboBox.HeaderProperty, LocalizedBinding("[S91cf117b1d709a49]"));
        }

        internal void SetDnsCustomTypeBox(TextBox textBox)
        {
            Register("DnsCustomTypeBox", textBox);
            __that.DnsCustomTypeBox = textBox;
            textBox.SetBinding(TextBox.HeaderProperty, LocalizedBinding("[Scb728fb3c36e8ab8]"));
            textBox.SetBinding(TextBox.PlaceholderTextProperty, LocalizedBinding("[Sd8ee4c0393fb448c]"));
        }

        internal void SetDnsSamplesBox(NumberBox numberBox)
        {
            Register("DnsSamplesBox", numberBox);
            __that.DnsSamplesBox = numberBox;
            numberBox.SetBinding(NumberBox.HeaderProperty, LocalizedBinding("[S32cd508c38c979b3]"));
        }

        internal void SetDnsTcpBox(CheckBox checkBox)
        {
            Register("DnsTcpBox", checkBox);
            __that.DnsTcpBox = checkBox;
            // CheckBox derives from ContentControl, so its label is set through
            // ContentControl.ContentProperty.
            checkBox.SetBinding(ContentControl.ContentProperty, LocalizedBinding("[S3efa9658bc6c2098]"));
        }

        internal void SetDnsResolversBox(TextBox textBox)
        {
            Register("DnsResolversBox", textBox);
            __that.DnsResolversBox = textBox;
            textBox.SetBinding(TextBox.HeaderProperty, LocalizedBinding("[S830171c5abcf2676]"));
        }

        internal void SetDnsDkimBox(TextBox textBox)
        {
            Register("DnsDkimBox", textBox);
            __that.DnsDkimBox = textBox;
            textBox.SetBinding(TextBox.HeaderProperty, LocalizedBinding("[Sc9649dbbfef27ee7]"));
            textBox.SetBinding(TextBox.PlaceholderTextProperty, LocalizedBinding("[Sc495081dd0385b4f]"));
        }

        internal void SetDnsOptionsHint(TextBlock text)
        {
            Register("DnsOptionsHint", text);
            // The hint gets no binding or style here and is only registered and stored.
            __that.DnsOptionsHint = text;
        }

        internal void SetDnsOptionsPanel(ContentControl panel)
        {
            Register("DnsOptionsPanel", panel);
            __that.DnsOptionsPanel = panel;
        }

        internal void SetStartButtonIcon(FontIcon icon)
        {
            Register("StartButtonIcon", icon);
            __that.StartButtonIcon = icon;
        }

        internal void SetStartButtonText(TextBlock text)
        {
            Register("StartButtonText", text);
            __that.StartButtonText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S19ef13825e8b1bcf]"));
        }

        internal void SetStartButton(Button button)
        {
            Register("StartButton", button);
            __that.StartButton = button;
            // Click is routed to the handler on view, so that object must outlive the button or
            // clicks reach a handler whose state is gone.
            button.Click += view.StartButton_Click;
            // Like the host box, the button gets an accessible name bound from its own key, apart
            // from the visible StartButtonText.
            button.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[S0d5f4b50176faa35]"));
        }

        internal void SetStopButtonText(TextBlock text)
        {
            Register("StopButtonText", text);
            __that.StopButtonText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Sce527de4bebe9767]"));
        }

        internal void SetStopButton(Button button)
        {
            Register("StopButton", button);
            __that.StopButton = button;
            // Stop is wired the same way as Start; both handlers live on view.
            button.Click += view.StopButton_Click;
            button.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[S9fce364a1b69f5f9]"));
        }

        internal void SetPhaseText(TextBlock text)
        {
            Register("PhaseText", text);
            __that.PhaseText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S5fa7aac5375c5815]"));
        }

        internal void SetStatusText(TextBlock text)
        {
            Register("StatusText", text);
            __that.StatusText = text;
            Grid.SetColumn(text, 1);
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Sd059f521ccd25d81]"));
            // Polite lets screen readers announce changes to the status text when they are idle,
            // without interrupting current speech.
            AutomationProperties.SetLiveSetting(text, AutomationLiveSetting.Polite);
        }
    }
}
