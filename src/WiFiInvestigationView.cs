/*
 * Builds a scrollable page where the user picks a Wi-Fi question from WiFiInvestigations.All and
 * sees that entry's measure, compare and interpret text, its limit, and up to three navigation
 * buttons. The constructor creates every control once, and RenderQuestion refills those same
 * controls whenever the combo box selection changes. Each button stores its destination string in
 * Tag and hands it to the Navigate callback, which the host assigns.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

public sealed class WiFiInvestigationView : UserControl
{
    private readonly ComboBox _questions;
    private readonly TextBlock[] _steps;
    private readonly TextBlock _limit;
    private readonly Button[] _actions;
    private readonly TextBlock[] _actionLabels;

    internal Action<string>? Navigate { get; set; }

    public WiFiInvestigationView()
    {
        _questions = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch };
        // The three step blocks line up with the three labels below and with indices 0 to 2 in
        // RenderQuestion.
        _steps = [Body(), Body(), Body()];
        _limit = Body();
        // Three buttons cap the actions shown: entries in item.Actions beyond the third are never
        // displayed.
        _actions = [new Button(), new Button(), new Button()];
        _actionLabels = [Body(), Body(), Body()];

        var stack = new StackPanel { Spacing = 16, Margin = new(4, 6, 4, 16) };
        var title = Body();
        title.FontSize = 24;
        title.FontWeight = Microsoft.UI.Text.FontWeights.SemiBold;
        LocalizationUi.SetText(title, "What do you want to find out?");
        stack.Children.Add(title);
        var intro = Body();
        LocalizationUi.SetText(intro, "Choose a Wi-Fi question for a measurement plan. Opening a tool does not start a test or change your connection. Results from tests you run are kept in Activity Log.");
        stack.Children.Add(intro);
        // Items are added in the same order as WiFiInvestigations.All, so SelectedIndex can index
        // that list directly in RenderQuestion.
        foreach (var item in WiFiInvestigations.All)
        {
            var text = Body();
            text.IsTextSelectionEnabled = false;
            LocalizationUi.SetText(text, item.Question);
            _questions.Items.Add(new ComboBoxItem { Content = text });
        }
        AutomationProperties.SetName(_questions, Localization.Display("Wi-Fi investigation question"));
        stack.Children.Add(_questions);
        var steps = new ResponsiveColumnsPanel { MinColumnWidth = 260, MaxColumns = 3, Spacing = 12 };
        string[] labels = ["1 · Measure", "2 · Compare", "3 · Interpret"];
        for (var index = 0; index < _steps.Length; index++)
        {
            var child = new StackPanel { Spacing = 10 };
            var label = Body();
            label.FontWeight = Microsoft.UI.Text.FontWeights.SemiBold;
            LocalizationUi.SetText(label, labels[index]);
            child.Children.Add(label);
            child.Children.Add(_steps[index]);
            // The card comes from XAML markup so its ThemeResource brushes resolve against the
            // current theme.
            var card = (Microsoft.UI.Xaml.Controls.Border)XamlReader.Load("""
                <Border xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation" Background="{ThemeResource CardBackgroundFillColorDefaultBrush}" BorderBrush="{ThemeResource CardStrokeColorDefaultBrush}" BorderThickness="1" Padding="16" CornerRadius="12" />
                """);
            card.Child = child;
            steps.Children.Add(card);
        }
        stack.Children.Add(steps);
        var limitTitle = Body();
        limitTitle.FontWeight = Microsoft.UI.Text.FontWeights.SemiBold;
        LocalizationUi.SetText(limitTitle, "What this evidence cannot establish");
        stack.Children.Add(limitTitle);
        stack.Children.Add(_limit);
        var actions = new HorizontalFlowPanel { Spacing = 10 };
        for (var index = 0; index < _actions.Length; index++)
        {
            var button = _actions[index];
            _actionLabels[index].IsTextSelectionEnabled = false;
            _actionLabels[index].MaxWidth = 260;
            var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            content.Children.Add(new FontIcon { Glyph = "\uE8A7", FontSize = 16 });
            content.Children.Add(_actionLabels[index]);
            button.Content = content;
            // The lambda captures this iteration's button, so each handler reads its own Tag. If
            // Tag is not a string or Navigate is null, the click does nothing.
            button.Click += (_, _) =>
            {
                if (button.Tag is string destination) Navigate?.Invoke(destination);
            };
            actions.Children.Add(button);
        }
        stack.Children.Add(actions);
        Content = new ScrollViewer { Content = stack, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
        // The handler is attached before SelectedIndex is set to 0, so that assignment raises
        // SelectionChanged and fills in the first question. In the other order, the panels would
        // stay empty until the user picks something.
        _questions.SelectionChanged += (_, _) => RenderQuestion();
        _questions.SelectedIndex = 0;
    }

    /// <summary>
    /// Text blocks are selectable by default. The combo item and button label blocks switch this
    /// off.
    /// </summary>
    private static TextBlock Body() => new() { TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true };

    private void RenderQuestion()
    {
        // SelectedIndex is -1 when nothing is selected. Returning here keeps whatever text was
        // shown before.
        if (_questions.SelectedIndex < 0) return;
        var item = WiFiInvestigations.All[_questions.SelectedIndex];
        LocalizationUi.SetText(_steps[0], item.Measure);
        LocalizationUi.SetText(_steps[1], item.Compare);
        LocalizationUi.SetText(_steps[2], item.Interpret);
        LocalizationUi.SetText(_limit, item.Limit);
        for (var index = 0; index < _actions.Length; index++)
        {
            // For an item with two actions, buttons 0 and 1 get tags and labels, and button 2 is
            // collapsed. Its earlier Tag stays set, but it cannot be clicked while hidden.
            var available = index < item.Actions.Length;
            _actions[index].Visibility = available ? Visibility.Visible : Visibility.Collapsed;
            if (!available) continue;
            _actions[index].Tag = item.Actions[index];
            LocalizationUi.SetText(_actionLabels[index], WiFiInvestigations.ActionLabel(item.Actions[index]));
        }
    }
}
