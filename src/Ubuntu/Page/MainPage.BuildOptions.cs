using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// Options and About tabs of the page builder. The generated apply callbacks (NamedElementSetup,
/// OptionsLayoutSetup) come in markup order; each section below takes them in that order.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>The generated apply callbacks end with CreationComplete, which needs IsParsing set at creation.</summary>
    private static T Parsing<T>(T element, Delegate apply) where T : FrameworkElement
    {
        // IsParsing is set only when the callback is an instance method of NamedElementSetup or
        // OptionsLayoutSetup. Callbacks bound to the page, the static None or a blank lambda leave
        // it unset. It has to be set before the callback runs, because the callback finishes with
        // CreationComplete.
        if (apply.Target is NamedElementSetup or OptionsLayoutSetup) element.IsParsing = true;
        return element;
    }

    private static TextBlock Text(Action<TextBlock> apply)
    {
        // WrapWholeWords is set before the callback, so a callback can still change wrapping.
        var text = Parsing(new TextBlock { TextWrapping = TextWrapping.WrapWholeWords }, apply);
        apply(text);
        return text;
    }

    private static FontIcon Icon(Action<FontIcon> apply, string glyph = "\uE946")
    {
        // The glyph and top alignment are defaults the callback may override. When no glyph is
        // passed, the default glyph is used.
        var icon = Parsing(new FontIcon { Glyph = glyph, VerticalAlignment = VerticalAlignment.Top }, apply);
        apply(icon);
        return icon;
    }

    private static T Panel<T>(Action<T> apply, params UIElement[] children) where T : Panel, new()
    {
        var panel = Parsing(new T(), apply);
        if (panel is StackPanel stack) stack.Spacing = 6;
        // These defaults apply to every panel built here, and they are set before the callback so
        // the callback can override them. For example, a panel left at MinColumnWidth 280 with two
        // columns and Spacing 12 stays that way only if its callback leaves them alone.
        if (panel is ResponsiveColumnsPanel columns) { columns.MinColumnWidth = 280; columns.MaxColumns = 2; columns.Spacing = 12; }
        // Children are added before the callback runs, so the callback and its CreationComplete
        // see the full child list.
        foreach (var child in children) panel.Children.Add(child);
        apply(panel);
        return panel;
    }

    /// <summary>
    /// This is a no-op callback for panels with no generated setup. As a static method it has no
    /// target, so Parsing never marks those panels.
    /// </summary>
    private static void None<T>(T _) { }

    /// <summary>An icon in column 0 and its option content stacked in column 1.</summary>
    private static Grid OptionRow(FontIcon icon, params UIElement[] content)
    {
        var row = NewGrid("", "a *");
        row.ColumnSpacing = 10;
        row.Children.Add(icon);
        // The stack goes to column 1. The icon is not placed, so it stays in column 0.
        var stack = Place(new StackPanel { Spacing = 2 }, 0, 1);
        foreach (var child in content) stack.Children.Add(child);
        row.Children.Add(stack);
        return row;
    }

    /// <summary>An OptionsLayoutSetup-style heading row: an icon in column 0, the callback places the text in column 1.</summary>
    private static Grid Heading(Action<Grid> applyGrid, Action<TextBlock> applyText, string glyph = "\uE946")
    {
        // IsParsing is keyed to applyGrid only. The text gets its own check inside Text. A blank
        // lambda passed as applyGrid leaves the grid unmarked.
        var grid = Parsing(NewGrid("", "a *"), applyGrid);
        grid.ColumnSpacing = 10;
        // Neither the icon nor the text gets a column here, so both start in column 0. The grid
        // callback, which runs after both are added, moves the text to column 1.
        grid.Children.Add(new FontIcon { Glyph = glyph });
        grid.Children.Add(Text(applyText));
        applyGrid(grid);
        return grid;
    }

    private static CheckBox Check(Action<CheckBox> apply)
    {
        var box = Parsing(new CheckBox(), apply);
        apply(box);
        return box;
    }

    /// <summary>Option lists hold OptionItem / LanguageOption rows: Label shown, Value selected.</summary>
    private ComboBox Combo(Action<ComboBox> apply, bool labelled = true)
    {
        // The callback runs after SelectedValuePath and ItemTemplate are set, so it can override
        // either one. With labelled false, neither is set and items display as they are.
        var combo = Parsing(new ComboBox { MinWidth = 200 }, apply);
        if (labelled)
        {
            // Selection goes by OptionItem.Value, so SelectedValue is the item's Value, not the
            // item itself.
            combo.SelectedValuePath = nameof(OptionItem.Value);
            combo.ItemTemplate = Template((_, _) => BuildOptionLabelTemplate());
        }
        apply(combo);
        return combo;
    }

    private TabViewItem BuildOptionsTab(NamedElementSetup named, OptionsLayoutSetup layout)
    {
        var icon = TabIcon("\uE713");
        SetUpTabIconSource(icon);
        var tab = new TabViewItem { IconSource = icon };
        // The tab is set up before any content is built. Content is assigned only at the end.
        SetUpOptionsTab(tab);

        // Language, translation.
        var languagePicker = Combo(SetUpLanguagePicker);
        languagePicker.DropDownOpened += new Scope.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ0_StaPanΞ1_ResColPanΞ0_ComBox_DroDowOpe_DropDownOpened_Handler(WeakPage).Invoke;
        var languageLink = new HyperlinkButton { Content = new FontIcon { Glyph = "\uE774" } };
        SetUpWindowsLanguageSettingsLink(languageLink);
        languageLink.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ0_StaPanΞ1_ResColPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(WeakPage).Invoke;
        var contribute = new Button { Content = Icon(SetUpSecondSectionIcon, "\uE8C1") };
        SetUpSecondSectionButton(contribute);
        contribute.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ0_StaPanΞ2_ResColPanΞ0_But_Cli_Click_Handler(WeakPage).Invoke;
        var languageHeader = OptionRow(Icon(SetUpLanguageSectionIcon, "\uF2B7"), Text(SetUpLanguageSectionTitle));
        var language = new StackPanel { Spacing = 8, Children =
        {
            languageHeader,
            Panel<ResponsiveColumnsPanel>(None, languagePicker, new StackPanel { Children = { Text(SetUpLanguageChangeMessage), languageLink } }),
            Panel<ResponsiveColumnsPanel>(None, contribute, Text(SetUpSecondSectionDescription)),
        } };

        // Wi-Fi automation.
        var hotkey = Combo(named.ApplyWiFiHotkeyCombo, labelled: false);
        // This combo is built with labelled false, so it has no SelectedValuePath or label
        // template.
        hotkey.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ1_StaPanΞ1_StaPanΞ1_ResColPanΞ0_StaPanΞ0_ComBox_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        var automationRows = Panel<ResponsiveColumnsPanel>(named.ApplyWiFiAutomationOptionsPanel,
            OptionRow(Icon(named.ApplyKeepWiFiConnectedIcon), Check(named.ApplyKeepWiFiConnectedCheckBox), Text(named.ApplyKeepWiFiConnectedDescription)),
            OptionRow(Icon(named.ApplyAutomaticallySwitchWiFiIcon), Check(named.ApplyAutomaticallySwitchWiFiCheckBox), Check(named.ApplySwitchWiFiOnlyWhenIdleCheckBox), Text(named.ApplyAutomaticallySwitchWiFiDescription)),
            OptionRow(Icon(named.ApplyAllowOpenWiFiNetworksIcon), Check(named.ApplyAllowOpenWiFiNetworksCheckBox), Text(named.ApplyAllowOpenWiFiNetworksDescription)),
            OptionRow(Icon(named.ApplyOnlyKnownInternetWiFiNetworksIcon), Check(named.ApplyOnlyKnownInternetWiFiNetworksCheckBox), Text(named.ApplyOnlyKnownInternetWiFiNetworksDescription)));
        var automation = new StackPanel { Spacing = 8, Children =
        {
            Text(SetUpNextSectionTitle),
            automationRows,
            OptionRow(Icon(named.ApplyWiFiHotkeyIcon, "\uE765"), hotkey, Text(named.ApplyWiFiHotkeyStatus)),
            OptionRow(Icon(named.ApplyWiFiRatingWeightIcon, "\uE9D9"), Combo(named.ApplyWiFiRatingWeightCombo), Text(named.ApplyWiFiRatingWeightDescription)),
            Text(named.ApplyWiFiAutomationNote1Text),
            OptionRow(Icon(named.ApplyWiFiAutomationNote2Icon), Text(named.ApplyWiFiAutomationNote2Text)),
            OptionRow(Icon(named.ApplyWiFiAutomationNote3Icon), Text(named.ApplyWiFiAutomationNote3Text)),
            OptionRow(Icon(named.ApplyWiFiAutomationNote4Icon), Text(named.ApplyWiFiAutomationNote4Text)),
        } };

        // Storage, start-up and scanning.
        var storage = new StackPanel { Spacing = 8, Children =
        {
            Text(named.ApplyStorageSectionTitle),
            OptionRow(Icon(named.ApplyStorageNote1Icon), Text(named.ApplyStorageNote1Text)),
            OptionRow(Icon(named.ApplyStorageNote2Icon), Text(named.ApplyStorageNote2Text)),
            OptionRow(Icon(named.ApplyKeepActivityLogOnDiskIcon, "\uE74E"), Check(named.ApplyKeepActivityLogOnDiskCheckBox), Text(named.ApplyKeepActivityLogOnDiskDescription)),
            OptionRow(Icon(named.ApplyStartAutomaticallyAtLogonIcon, "\uE7E8"), Check(named.ApplyStartAutomaticallyAtLogonCheckBox), Text(named.ApplyStartAutomaticallyAtLogonDescription), Text(named.ApplyLogonStartupStatusText)),
            Text(named.ApplyScanningSectionTitle),
            OptionRow(Icon(named.ApplyScanBluetoothIcon, "\uE702"), Check(named.ApplyScanBluetoothCheckBox), Text(named.ApplyScanBluetoothDescription)),
            OptionRow(Icon(named.ApplyForceRealBluetoothScansIcon, "\uE702"), Check(named.ApplyForceRealBluetoothScansCheckBox), Text(named.ApplyForceRealBluetoothScansDescription)),
            OptionRow(Icon(named.ApplyScanWiFiIcon, "\uE701"), Check(named.ApplyScanWiFiCheckBox), Text(named.ApplyScanWiFiDescription)),
            OptionRow(Icon(named.ApplyForceRealWiFiScansIcon, "\uE701"), Check(named.ApplyForceRealWiFiScansCheckBox), Text(named.ApplyForceRealWiFiScansDescription)),
            OptionRow(Icon(named.ApplyAccessibleWiFiOnlyIcon, "\uE701"), Check(named.ApplyAccessibleWiFiOnlyCheckBox)),
        } };

        // Observation timing and the log (OptionsLayoutSetup).
        var modes = new ComboBox { MinWidth = 200 };
        // This list is filled with ComboBoxItem objects rather than OptionItem rows. It is built
        // outside Combo, so no value path or template applies.
        foreach (var apply in new Action<ComboBoxItem>[] { layout.ApplyTimingMode1Item, layout.ApplyTimingMode2Item, layout.ApplyTimingMode3Item, layout.ApplyTimingMode4Item })
        {
            // These items do not go through Parsing, so IsParsing is set here directly, again
            // before the callback. The four callbacks run in array order, which is also the order
            // the items appear in.
            var item = new ComboBoxItem { IsParsing = true };
            apply(item);
            modes.Items.Add(item);
        }
        // Arguments are built before the panel that holds them, so every inner panel's callback
        // runs before its outer panel's callback. Reordering or re-nesting these calls changes the
        // order in which the layout callbacks fire.
        var timing = Panel<StackPanel>(layout.ApplyTimingSectionPanel,
            Panel<StackPanel>(layout.ApplyTimingNote1Panel, Heading(layout.ApplyTimingNote1HeadingGrid, layout.ApplyTimingNote1Label)),
            Panel<StackPanel>(layout.ApplyTimingNote2Panel, Heading(layout.ApplyTimingNote2HeadingGrid, layout.ApplyTimingNote2Label)),
            Panel<StackPanel>(layout.ApplyTimingModesPanel, Heading(layout.ApplyTimingModesHeadingGrid, layout.ApplyTimingModesLabel), modes),
            Panel<ResponsiveColumnsPanel>(layout.ApplyTimingNote3Panel, Panel<StackPanel>(layout.ApplyTimingNote3InnerPanel, Heading(layout.ApplyTimingNote3HeadingGrid, layout.ApplyTimingNote3Label))),
            Panel<ResponsiveColumnsPanel>(layout.ApplyScanIntervalPanel, Heading(layout.ApplyScanIntervalHeadingGrid, layout.ApplyScanIntervalLabel), Combo(layout.ApplyScanIntervalCombo)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyVolatileThresholdPanel, Heading(layout.ApplyVolatileThresholdHeadingGrid, layout.ApplyVolatileThresholdLabel), Combo(layout.ApplyVolatileThresholdCombo)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyReliablePresencePanel, Heading(layout.ApplyReliablePresenceHeadingGrid, layout.ApplyReliablePresenceLabel), Combo(layout.ApplyReliablePresenceCombo)));
        var log = new StackPanel { Spacing = 8, Children =
        {
            Panel<StackPanel>(layout.ApplyLogOptionsPanel,
                Panel<ResponsiveColumnsPanel>(layout.ApplyIgnoredEventFilterPanel, Heading(layout.ApplyIgnoredEventFilterHeadingGrid, layout.ApplyIgnoredEventFilterLabel), Combo(layout.ApplyIgnoredEventFilterCombo)),
                Panel<ResponsiveColumnsPanel>(layout.ApplyActivityLogRetentionPanel, Heading(layout.ApplyActivityLogRetentionHeadingGrid, layout.ApplyActivityLogRetentionLabel), Combo(layout.ApplyActivityLogRetentionCombo)),
                Panel<ResponsiveColumnsPanel>(layout.ApplyLogNote1Panel, Heading(layout.ApplyLogNote1HeadingGrid, layout.ApplyLogNote1Label))),
            Text(layout.ApplyLogNote2Text),
        } };

        // Notifications (MainPage.NotificationOptions.cs elements, then the member options).
        var notifications = new StackPanel { Spacing = 6 };
        // Notification elements come first and the member options follow. Children are appended in
        // that order.
        var elements = CreateNotificationOptionElements();
        foreach (var element in elements) notifications.Children.Add(element);
        // The casts below depend on these positions: CheckBox at 0, 2 and 4, TextBlock at 1, 3 and
        // 5. Swapping entries makes a cast throw InvalidCastException.
        var members = new UIElement[] { new CheckBox(), new TextBlock(), new CheckBox(), new TextBlock(), new CheckBox(), new TextBlock() };
        // The three check/text pairs are passed in array order, each CheckBox followed by its
        // TextBlock.
        SetUpMemberNotificationOptions((CheckBox)members[0], (TextBlock)members[1], (CheckBox)members[2], (TextBlock)members[3], (CheckBox)members[4], (TextBlock)members[5]);
        foreach (var element in members) notifications.Children.Add(element);

        // Explanations (OptionsLayoutSetup).
        var explanations = Panel<StackPanel>(layout.ApplyExplanationsPanel,
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation1Panel, Heading(layout.ApplyExplanation1HeadingGrid, _ => { })),
            Panel<StackPanel>(layout.ApplyExplanation2Panel, Panel<StackPanel>(layout.ApplyExplanation2InnerPanel, Heading(_ => { }, layout.ApplyExplanation2Label))),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation3Panel, Heading(layout.ApplyExplanation3HeadingGrid, layout.ApplyExplanation3Label)),
            Panel<StackPanel>(layout.ApplyExplanation4Panel, Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation4InnerPanel, Heading(layout.ApplyExplanation4HeadingGrid, layout.ApplyExplanation4Label))),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation5Panel, Heading(layout.ApplyExplanation5HeadingGrid, layout.ApplyExplanation5Label)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation6Panel, Heading(layout.ApplyExplanation6HeadingGrid, layout.ApplyExplanation6Label)),
            Panel<StackPanel>(layout.ApplyExplanation7Panel, Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation7InnerPanel, Heading(layout.ApplyExplanation7HeadingGrid, _ => { }))),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation8Panel, Text(layout.ApplyExplanation8FirstText), Text(layout.ApplyExplanation8SecondText)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation9Panel, Text(layout.ApplyExplanation9Text)),
            Panel<StackPanel>(layout.ApplyExplanation10Panel, Heading(layout.ApplyExplanation10HeadingGrid, layout.ApplyExplanation10Label)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation11Panel, Text(layout.ApplyExplanation11Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation12Panel, Text(layout.ApplyExplanation12Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation13Panel, Text(layout.ApplyExplanation13Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation14Panel, Text(layout.ApplyExplanation14Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation15Panel, Text(layout.ApplyExplanation15Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation16Panel, Text(layout.ApplyExplanation16Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation17Panel, Text(layout.ApplyExplanation17Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation18Panel, Text(layout.ApplyExplanation18Text)),
            Panel<ResponsiveColumnsPanel>(layout.ApplyExplanation19Panel, Text(layout.ApplyExplanation19Text)),
            Text(layout.ApplyExplanation20Text));

        // This panel is configured directly, not through Panel, so it keeps its own values of 420,
        // 2 and 24 rather than the 280, 2 and 12 defaults. SetUpOptionsSections runs before any
        // section is added.
        var sections = new ResponsiveColumnsPanel { MinColumnWidth = 420, MaxColumns = 2, Spacing = 24 };
        // Sections are added after setup, in this order: language, automation, storage, timing,
        // log, notifications, explanations.
        SetUpOptionsSections(sections);
        foreach (var section in new UIElement[] { language, automation, storage, timing, log, notifications, explanations })
            sections.Children.Add(section);

        var reset = new Button { Content = new FontIcon { Glyph = "\uE72C" } };
        SetUpOptionsActionButton(reset, null);
        reset.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ1_ResColPanΞ0_But_Cli_Click_Handler(WeakPage).Invoke;
        var footerCaption = new TextBlock { TextWrapping = TextWrapping.WrapWholeWords };
        SetUpOptionsFooterCaption(footerCaption);
        // None leaves this panel unmarked for parsing, and it takes the 280, 2 and 12 column
        // defaults from Panel.
        var footer = new StackPanel { Children = { Panel<ResponsiveColumnsPanel>(None, reset, footerCaption) } };

        // Sections and footer share one ScrollViewer, so the whole tab scrolls as one.
        tab.Content = new ScrollViewer { Content = new StackPanel { Padding = new Thickness(12), Spacing = 24, Children = { sections, footer } } };
        return tab;
    }

    private TabViewItem BuildAboutTab()
    {
        // The About tab's icon is not passed through SetUpTabIconSource the way the Options tab's
        // icon is.
        var tab = new TabViewItem { IconSource = TabIcon("\uE946") };

        // The rotation centre of 10,10 is half of the glyph's FontSize of 20, so the glyph turns
        // around its middle. Change both together.
        var rotation = new RotateTransform { CenterX = 10, CenterY = 10 };
        SetUpAboutRefreshRotation(rotation);
        var glyph = new FontIcon { FontSize = 20, RenderTransform = rotation };
        SetUpAboutUpdateGlyph(glyph);
        var refresh = new HyperlinkButton { Content = new FontIcon { Glyph = "\uE72C", FontSize = 12 } };
        SetUpAboutRefreshButton(refresh, null);
        refresh.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ0_ScrVieΞ0_BorΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_HorFloPanΞ1_StaPanΞ0_HypBut_Cli_Click_Handler(WeakPage).Invoke;
        var install = new HyperlinkButton();
        SetUpInstallUpdateButton(install, null);
        install.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ0_ScrVieΞ0_BorΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_HorFloPanΞ2_HypBut_Cli_Click_Handler(WeakPage).Invoke;
        // The refresh button is the first child. ApplyAboutUpdateStatusPanel runs after it is
        // added, so it sees the button.
        var status = new StackPanel { Spacing = 2, Children = { refresh } };
        ApplyAboutUpdateStatusPanel(status);
        var details = Panel<StackPanel>(ApplyDetailsColumn, Text(ApplyAboutVersionText),
            new HorizontalFlowPanel { Spacing = 8, Children = { status } },
            new HorizontalFlowPanel { Spacing = 8, Children = { install } },
            Text(ApplyAboutUpdateProgressText));
        var version = NewGrid("", "a *");
        version.ColumnSpacing = 12;
        // The glyph is not given a column, so it sits in column 0.
        version.Children.Add(glyph);
        version.Children.Add(details);

        var contact = new HyperlinkButton();
        SetUpAboutLinkButton(contact);
        contact.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ0_ScrVieΞ0_BorΞ0_StaPanΞ6_BorΞ0_StaPanΞ0_HorFloPanΞ1_HypBut_Cli_Click_Handler(WeakPage).Invoke;
        var accent = new FontIcon { Glyph = "\uE715" };
        SetUpAccentSymbolIcon(accent);
        var contactBox = new Border { Padding = new Thickness(12), Child = new StackPanel { Spacing = 6, Children = { accent, new HorizontalFlowPanel { Children = { contact } } } } };

        var sectionRow = new TextBlock();
        ApplySectionRowText(sectionRow);
        var header = NewGrid("", "a *");
        header.Children.Add(Text(ApplySectionHeaderText));
        header.Children.Add(sectionRow);

        var info = new StackPanel { Spacing = 10, Children =
        {
            header, version,
            Text(ApplyFirstInfoTitle), Text(ApplyFirstInfoHeading), Text(ApplyFirstInfoDescription),
            Text(ApplySecondInfoTitle), Text(ApplySecondInfoHeading), Text(ApplyChannelUsageAboutText),
            Text(ApplyThirdInfoTitle), Text(ApplyThirdInfoDescription),
            contactBox, Text(ApplyClosingText),
        } };

        // The control is kept in _newsList. Each item of _news is built by the template, with this
        // page passed to Build.
        _newsList = new ItemsControl
        {
            ItemsSource = _news,
            ItemTemplate = Template((owner, settings) => new Scope.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ1_ScrVieΞ0_BorΞ0_GriΞ0_StaPanΞ1_GriΞ0_IteCon_IteTemΞ0_DatTem().Build(this, settings)),
        };
        var news = NewGrid();
        news.Children.Add(new StackPanel { Children = { new Grid { Children = { _newsList } } } });

        var columns = new ResponsiveColumnsPanel { MinColumnWidth = 360, MaxColumns = 2, Spacing = 24 };
        // Each column scrolls on its own, so the info and news columns scroll independently.
        columns.Children.Add(new ScrollViewer { Content = new Border { Padding = new Thickness(12), Child = info } });
        columns.Children.Add(new ScrollViewer { Content = new Border { Padding = new Thickness(12), Child = news } });
        tab.Content = columns;
        return tab;
    }
}
