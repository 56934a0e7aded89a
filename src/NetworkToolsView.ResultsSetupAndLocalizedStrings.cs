/*
 * Sets up the results area of NetworkToolsView. Each SetUp method stores the element it is given
 * in a field, and some also bind text or an automation name to the app-wide LocalizedStrings
 * resource or apply the shared card brushes. LocalizedStrings looks each key up in an embedded
 * JSON table and passes the text through Localization.Text. When Localization.Changed fires, it
 * raises a change for its indexer so that every one-way binding reads its text again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver
{
    public sealed partial class NetworkToolsView : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private static object LocalizedStringsSource => Application.Current.Resources["LocalizedStrings"];

        /// <summary>
        /// The key is used as the property path, so a bracketed key such as the ones below binds to
        /// the source's indexer rather than to a named property. OneWay lets the text update when
        /// the source raises PropertyChanged.
        /// </summary>
        private static Binding LocalizedBinding(string key)
        {
            return new Binding
            {
                Path = new PropertyPath(key),
                Source = LocalizedStringsSource,
                Mode = BindingMode.OneWay
            };
        }

        /// <summary>
        /// The "as" casts leave a property null when the resource is missing or is not a Brush,
        /// rather than throwing.
        /// </summary>
        private static void ApplyCardBrushes(Border border)
        {
            border.Background = Application.Current.Resources["CardBackgroundFillColorDefaultBrush"] as Brush;
            border.BorderBrush = Application.Current.Resources["CardStrokeColorDefaultBrush"] as Brush;
        }

        private void SetUpToolProgress(ProgressBar progress)
        {
            ToolProgress = progress;
            progress.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[S2756e3423cfa5ef3]"));
        }

        private void SetUpLiveHeadingText(TextBlock text)
        {
            LiveHeadingText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Se24a37043bb791fd]"));
        }

        private void SetUpLiveDetailsText(TextBlock text)
        {
            LiveDetailsText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Sdf07c0b5ec275475]"));
            // The Polite live setting lets screen readers announce changes to this text without
            // interrupting current speech.
            AutomationProperties.SetLiveSetting(text, AutomationLiveSetting.Polite);
        }

        private void SetUpLiveCard(Border card)
        {
            ApplyCardBrushes(card);
        }

        private void SetUpCompletedHeadingText(TextBlock text)
        {
            CompletedHeadingText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S1807bfd865266ca2]"));
        }

        private void SetUpCompletedStatusText(TextBlock text)
        {
            CompletedStatusText = text;
            text.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S7f565d46b2bc58af]"));
            AutomationProperties.SetLiveSetting(text, AutomationLiveSetting.Polite);
        }

        private void SetUpDnsTimingItems(ItemsControl items)
        {
            DnsTimingItems = items;
        }

        private void SetUpDnsTimingPanel(StackPanel panel)
        {
            DnsTimingPanel = panel;
        }

        private void SetUpCompletedSummaryText(TextBlock text)
        {
            CompletedSummaryText = text;
        }

        private void SetUpCompletedResultsContent(Border content)
        {
            CompletedResultsContent = content;
            ApplyCardBrushes(content);
        }

        private void SetUpCompletedResultsRefreshHost(Grid host)
        {
            CompletedResultsRefreshHost = host;
        }
    }
}

namespace HotspotObserver
{
    [Microsoft.UI.Xaml.Data.Bindable]
    public sealed class LocalizedStrings
        : INotifyPropertyChanged
    {
        public LocalizedStrings()
        {
            // "Item[]" signals that the indexer changed for every key, so all bindings created by
            // LocalizedBinding refresh at once.
            Localization.Changed += () => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public string this[string key]
        {
            // A known key gives its JSON text, first mapped by PlatformSource when one is set and
            // returns non-null, then passed to Localization.Text. An unknown key is returned
            // unchanged, so the UI shows the raw key.
            get => Sources.TryGetValue(key, out var source)
                ? Localization.Text(PlatformSource?.Invoke(source) ?? source)
                : key;
        }

        internal static Func<string, string>? PlatformSource { get; set; }

        /// <summary>
        /// Filled once when the type is first used and shared by every instance.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, string> Sources = LoadSources();

        private static IReadOnlyDictionary<string, string> LoadSources()
        {
            // If no embedded resource has exactly this name, the table is empty and every lookup
            // falls back to returning its key.
            using var source = typeof(Localization).Assembly.GetManifestResourceStream("HotspotObserver.Translations.ui-strings.json");
            if (source is null)
            {
                return new Dictionary<string, string>();
            }

            using var document = JsonDocument.Parse(source);
            // The JSON root must be an object whose values are strings or null; a duplicate
            // property name makes ToDictionary throw.
            return document.RootElement.EnumerateObject()
                .ToDictionary(property => property.Name, property => property.Value.GetString());
        }
    }
}
