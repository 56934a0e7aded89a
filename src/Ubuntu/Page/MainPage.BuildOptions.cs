using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// Options and About tabs of the page builder. The generated apply callbacks (iw.eex..egy,
/// gr.dqi..dtv) come in the order of the lost markup; each section below takes them in that order.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>The generated apply callbacks end with CreationComplete, which needs IsParsing set at creation.</summary>
    private static T Parsing<T>(T element, Delegate apply) where T : FrameworkElement
    {
        if (apply.Target is iw or gr) element.IsParsing = true;
        return element;
    }

    private static TextBlock Text(Action<TextBlock> apply)
    {
        var text = Parsing(new TextBlock { TextWrapping = TextWrapping.WrapWholeWords }, apply);
        apply(text);
        return text;
    }

    private static FontIcon Icon(Action<FontIcon> apply, string glyph = "\uE946")
    {
        var icon = Parsing(new FontIcon { Glyph = glyph, VerticalAlignment = VerticalAlignment.Top }, apply);
        apply(icon);
        return icon;
    }

    private static T Panel<T>(Action<T> apply, params UIElement[] children) where T : Panel, new()
    {
        var panel = Parsing(new T(), apply);
        if (panel is StackPanel stack) stack.Spacing = 6;
        if (panel is ResponsiveColumnsPanel columns) { columns.MinColumnWidth = 280; columns.MaxColumns = 2; columns.Spacing = 12; }
        foreach (var child in children) panel.Children.Add(child);
        apply(panel);
        return panel;
    }

    private static void None<T>(T _) { }

    /// <summary>An icon in column 0 and its option content stacked in column 1.</summary>
    private static Grid OptionRow(FontIcon icon, params UIElement[] content)
    {
        var row = NewGrid("", "a *");
        row.ColumnSpacing = 10;
        row.Children.Add(icon);
        var stack = Place(new StackPanel { Spacing = 2 }, 0, 1);
        foreach (var child in content) stack.Children.Add(child);
        row.Children.Add(stack);
        return row;
    }

    /// <summary>A gr-style heading row: an icon in column 0, the callback places the text in column 1.</summary>
    private static Grid Heading(Action<Grid> applyGrid, Action<TextBlock> applyText, string glyph = "\uE946")
    {
        var grid = Parsing(NewGrid("", "a *"), applyGrid);
        grid.ColumnSpacing = 10;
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
        var combo = Parsing(new ComboBox { MinWidth = 200 }, apply);
        if (labelled)
        {
            combo.SelectedValuePath = nameof(OptionItem.Value);
            combo.ItemTemplate = Template((_, _) => BuildOptionLabelTemplate());
        }
        apply(combo);
        return combo;
    }

    private TabViewItem BuildOptionsTab(iw iw, gr gr)
    {
        var icon = TabIcon("\uE713");
        SetUpTabIconSource(icon);
        var tab = new TabViewItem { IconSource = icon };
        SetUpOptionsTab(tab);

        // Language, translation.
        var languagePicker = Combo(SetUpLanguagePicker);
        languagePicker.DropDownOpened += new S.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ0_StaPanΞ1_ResColPanΞ0_ComBox_DroDowOpe_DropDownOpened_Handler(W).Invoke;
        var languageLink = new HyperlinkButton { Content = new FontIcon { Glyph = "\uE774" } };
        SetUpWindowsLanguageSettingsLink(languageLink);
        languageLink.Click += new S.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ0_StaPanΞ1_ResColPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(W).Invoke;
        var contribute = new Button { Content = Icon(SetUpSecondSectionIcon, "\uE8C1") };
        SetUpSecondSectionButton(contribute);
        contribute.Click += new S.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ0_StaPanΞ2_ResColPanΞ0_But_Cli_Click_Handler(W).Invoke;
        var languageHeader = OptionRow(Icon(SetUpLanguageSectionIcon, "\uF2B7"), Text(SetUpLanguageSectionTitle));
        var language = new StackPanel { Spacing = 8, Children =
        {
            languageHeader,
            Panel<ResponsiveColumnsPanel>(None, languagePicker, new StackPanel { Children = { Text(SetUpLanguageChangeMessage), languageLink } }),
            Panel<ResponsiveColumnsPanel>(None, contribute, Text(SetUpSecondSectionDescription)),
        } };

        // Wi-Fi automation.
        var hotkey = Combo(iw.efm, labelled: false);
        hotkey.SelectionChanged += new S.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ1_StaPanΞ1_StaPanΞ1_ResColPanΞ0_StaPanΞ0_ComBox_SelCha_SelectionChanged_Handler(W).Invoke;
        var automationRows = Panel<ResponsiveColumnsPanel>(iw.efk,
            OptionRow(Icon(iw.eex), Check(iw.eey), Text(iw.eez)),
            OptionRow(Icon(iw.efa), Check(iw.efb), Check(iw.efc), Text(iw.efd)),
            OptionRow(Icon(iw.efe), Check(iw.eff), Text(iw.efg)),
            OptionRow(Icon(iw.efh), Check(iw.efi), Text(iw.efj)));
        var automation = new StackPanel { Spacing = 8, Children =
        {
            Text(SetUpNextSectionTitle),
            automationRows,
            OptionRow(Icon(iw.efl, "\uE765"), hotkey, Text(iw.efn)),
            OptionRow(Icon(iw.efo, "\uE9D9"), Combo(iw.efp), Text(iw.efq)),
            Text(iw.efr),
            OptionRow(Icon(iw.efs), Text(iw.eft)),
            OptionRow(Icon(iw.efu), Text(iw.efv)),
            OptionRow(Icon(iw.efw), Text(iw.efx)),
        } };

        // Storage, start-up and scanning.
        var storage = new StackPanel { Spacing = 8, Children =
        {
            Text(iw.efy),
            OptionRow(Icon(iw.efz), Text(iw.ega)),
            OptionRow(Icon(iw.egb), Text(iw.egc)),
            OptionRow(Icon(iw.egd, "\uE74E"), Check(iw.ege), Text(iw.egf)),
            OptionRow(Icon(iw.egg, "\uE7E8"), Check(iw.egh), Text(iw.egi), Text(iw.egj)),
            Text(iw.egk),
            OptionRow(Icon(iw.egl, "\uE702"), Check(iw.egm), Text(iw.egn)),
            OptionRow(Icon(iw.ego, "\uE702"), Check(iw.egp), Text(iw.egq)),
            OptionRow(Icon(iw.egr, "\uE701"), Check(iw.egs), Text(iw.egt)),
            OptionRow(Icon(iw.egu, "\uE701"), Check(iw.egv), Text(iw.egw)),
            OptionRow(Icon(iw.egx, "\uE701"), Check(iw.egy)),
        } };

        // Observation timing and the log (gr.dqi..dry).
        var modes = new ComboBox { MinWidth = 200 };
        foreach (var apply in new Action<ComboBoxItem>[] { gr.dqq, gr.dqr, gr.dqs, gr.dqt })
        {
            var item = new ComboBoxItem { IsParsing = true };
            apply(item);
            modes.Items.Add(item);
        }
        var timing = Panel<StackPanel>(gr.dqz,
            Panel<StackPanel>(gr.dqk, Heading(gr.dqj, gr.dqi)),
            Panel<StackPanel>(gr.dqn, Heading(gr.dqm, gr.dql)),
            Panel<StackPanel>(gr.dqu, Heading(gr.dqp, gr.dqo), modes),
            Panel<ResponsiveColumnsPanel>(gr.dqy, Panel<StackPanel>(gr.dqx, Heading(gr.dqw, gr.dqv))),
            Panel<ResponsiveColumnsPanel>(gr.drd, Heading(gr.drb, gr.dra), Combo(gr.drc)),
            Panel<ResponsiveColumnsPanel>(gr.drh, Heading(gr.drf, gr.dre), Combo(gr.drg)),
            Panel<ResponsiveColumnsPanel>(gr.drl, Heading(gr.drj, gr.dri), Combo(gr.drk)));
        var log = new StackPanel { Spacing = 8, Children =
        {
            Panel<StackPanel>(gr.drm,
                Panel<ResponsiveColumnsPanel>(gr.drq, Heading(gr.dro, gr.drn), Combo(gr.drp)),
                Panel<ResponsiveColumnsPanel>(gr.dru, Heading(gr.drs, gr.drr), Combo(gr.drt)),
                Panel<ResponsiveColumnsPanel>(gr.drx, Heading(gr.drw, gr.drv))),
            Text(gr.dry),
        } };

        // Notifications (MainPage.NotificationOptions.cs elements, then the member options).
        var notifications = new StackPanel { Spacing = 6 };
        var elements = CreateNotificationOptionElements();
        foreach (var element in elements) notifications.Children.Add(element);
        var members = new UIElement[] { new CheckBox(), new TextBlock(), new CheckBox(), new TextBlock(), new CheckBox(), new TextBlock() };
        SetUpMemberNotificationOptions((CheckBox)members[0], (TextBlock)members[1], (CheckBox)members[2], (TextBlock)members[3], (CheckBox)members[4], (TextBlock)members[5]);
        foreach (var element in members) notifications.Children.Add(element);

        // Explanations (gr.drz..dtv).
        var explanations = Panel<StackPanel>(gr.dta,
            Panel<ResponsiveColumnsPanel>(gr.dsa, Heading(gr.drz, _ => { })),
            Panel<StackPanel>(gr.dsc, Panel<StackPanel>(gr.dsb, Heading(_ => { }, gr.dsd))),
            Panel<ResponsiveColumnsPanel>(gr.dsf, Heading(gr.dse, gr.dsg)),
            Panel<StackPanel>(gr.dsj, Panel<ResponsiveColumnsPanel>(gr.dsi, Heading(gr.dsh, gr.dsk))),
            Panel<ResponsiveColumnsPanel>(gr.dsm, Heading(gr.dsl, gr.dsn)),
            Panel<ResponsiveColumnsPanel>(gr.dsp, Heading(gr.dso, gr.dsq)),
            Panel<StackPanel>(gr.dst, Panel<ResponsiveColumnsPanel>(gr.dss, Heading(gr.dsr, _ => { }))),
            Panel<ResponsiveColumnsPanel>(gr.dsw, Text(gr.dsu), Text(gr.dsv)),
            Panel<ResponsiveColumnsPanel>(gr.dsy, Text(gr.dsx)),
            Panel<StackPanel>(gr.dsz, Heading(gr.dtc, gr.dtb)),
            Panel<ResponsiveColumnsPanel>(gr.dte, Text(gr.dtd)),
            Panel<ResponsiveColumnsPanel>(gr.dtg, Text(gr.dtf)),
            Panel<ResponsiveColumnsPanel>(gr.dti, Text(gr.dth)),
            Panel<ResponsiveColumnsPanel>(gr.dtk, Text(gr.dtj)),
            Panel<ResponsiveColumnsPanel>(gr.dtm, Text(gr.dtl)),
            Panel<ResponsiveColumnsPanel>(gr.dto, Text(gr.dtn)),
            Panel<ResponsiveColumnsPanel>(gr.dtq, Text(gr.dtp)),
            Panel<ResponsiveColumnsPanel>(gr.dts, Text(gr.dtr)),
            Panel<ResponsiveColumnsPanel>(gr.dtu, Text(gr.dtt)),
            Text(gr.dtv));

        var sections = new ResponsiveColumnsPanel { MinColumnWidth = 420, MaxColumns = 2, Spacing = 24 };
        SetUpOptionsSections(sections);
        foreach (var section in new UIElement[] { language, automation, storage, timing, log, notifications, explanations })
            sections.Children.Add(section);

        var reset = new Button { Content = new FontIcon { Glyph = "\uE72C" } };
        SetUpOptionsActionButton(reset, null);
        reset.Click += new S.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ1_ResColPanΞ0_But_Cli_Click_Handler(W).Invoke;
        var footerCaption = new TextBlock { TextWrapping = TextWrapping.WrapWholeWords };
        SetUpOptionsFooterCaption(footerCaption);
        var footer = new StackPanel { Children = { Panel<ResponsiveColumnsPanel>(None, reset, footerCaption) } };

        tab.Content = new ScrollViewer { Content = new StackPanel { Padding = new Thickness(12), Spacing = 24, Children = { sections, footer } } };
        return tab;
    }

    private TabViewItem BuildAboutTab()
    {
        var tab = new TabViewItem { IconSource = TabIcon("\uE946") };

        var rotation = new RotateTransform { CenterX = 10, CenterY = 10 };
        SetUpAboutRefreshRotation(rotation);
        var glyph = new FontIcon { FontSize = 20, RenderTransform = rotation };
        SetUpAboutUpdateGlyph(glyph);
        var refresh = new HyperlinkButton { Content = new FontIcon { Glyph = "\uE72C", FontSize = 12 } };
        SetUpAboutRefreshButton(refresh, null);
        refresh.Click += new S.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ0_ScrVieΞ0_BorΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_HorFloPanΞ1_StaPanΞ0_HypBut_Cli_Click_Handler(W).Invoke;
        var install = new HyperlinkButton();
        SetUpInstallUpdateButton(install, null);
        install.Click += new S.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ0_ScrVieΞ0_BorΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_HorFloPanΞ2_HypBut_Cli_Click_Handler(W).Invoke;
        var status = new StackPanel { Spacing = 2, Children = { refresh } };
        ApplyAboutUpdateStatusPanel(status);
        var details = Panel<StackPanel>(ApplyDetailsColumn, Text(ApplyAboutVersionText),
            new HorizontalFlowPanel { Spacing = 8, Children = { status } },
            new HorizontalFlowPanel { Spacing = 8, Children = { install } },
            Text(ApplyAboutUpdateProgressText));
        var version = NewGrid("", "a *");
        version.ColumnSpacing = 12;
        version.Children.Add(glyph);
        version.Children.Add(details);

        var contact = new HyperlinkButton();
        SetUpAboutLinkButton(contact);
        contact.Click += new S.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ0_ScrVieΞ0_BorΞ0_StaPanΞ6_BorΞ0_StaPanΞ0_HorFloPanΞ1_HypBut_Cli_Click_Handler(W).Invoke;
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

        _newsList = new ItemsControl
        {
            ItemsSource = _news,
            ItemTemplate = Template((owner, settings) => new S.__PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ1_ScrVieΞ0_BorΞ0_GriΞ0_StaPanΞ1_GriΞ0_IteCon_IteTemΞ0_DatTem().Build(this, settings)),
        };
        var news = NewGrid();
        news.Children.Add(new StackPanel { Children = { new Grid { Children = { _newsList } } } });

        var columns = new ResponsiveColumnsPanel { MinColumnWidth = 360, MaxColumns = 2, Spacing = 24 };
        columns.Children.Add(new ScrollViewer { Content = new Border { Padding = new Thickness(12), Child = info } });
        columns.Children.Add(new ScrollViewer { Content = new Border { Padding = new Thickness(12), Child = news } });
        tab.Content = columns;
        return tab;
    }
}
