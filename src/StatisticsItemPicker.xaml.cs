/*
 * Shows a dropdown of StatisticRow choices: a flyout anchored to PickerButton holds the Choices
 * list, and the SelectedItem dependency property holds the current pick. Clicking an item, or
 * pressing Enter or Space in the list, goes through Commit, which sets SelectedItem and hides the
 * flyout. Setting SelectedItem puts it in SelectedLabel and raises SelectionChanged. The flyout's
 * opening and closed handlers keep the open flag and raise the open and close events.
 */
using Uno.UI.Extensions;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using System;
using System.Collections.Generic;

namespace HotspotObserver
{
    public sealed partial class StatisticsItemPicker : UserControl
    {
        public static readonly DependencyProperty SelectedItemProperty
            = DependencyProperty.Register(nameof(SelectedItem), typeof(StatisticRow), typeof(StatisticsItemPicker),
                new PropertyMetadata(null, OnSelectedItemChanged));

        /// <summary>
        /// Written only by OnOpening and OnClosed, so it follows the flyout however it is shown or
        /// dismissed.
        /// </summary>
        private bool _isOpen;

        public event EventHandler SelectionChanged;
        public event EventHandler DropDownOpened;
        public event EventHandler DropDownClosed;

        public StatisticsItemPicker()
        {
            InitializeComponent();
        }

        public IEnumerable<StatisticRow> ItemsSource
        {
            get => Choices.ItemsSource as IEnumerable<StatisticRow>;
            set => Choices.ItemsSource = value;
        }

        public StatisticRow SelectedItem
        {
            get => (StatisticRow)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsDropDownOpen
        {
            get => _isOpen;
            set
            {
                // The setter only asks the flyout to show or hide; _isOpen changes later, when the
                // flyout's handlers run.
                if (value == _isOpen) return;
                if (value)
                    PickerFlyout.ShowAt(PickerButton);
                else
                    PickerFlyout.Hide();
            }
        }

        private static void OnSelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var self = (StatisticsItemPicker)sender;
            self.SelectedLabel.Content = args.NewValue;
            // Raised for every change made through the property, including ones set from code, not
            // just user picks.
            self.SelectionChanged?.Invoke(self, EventArgs.Empty);
        }

        private void OnOpening(object sender, object args)
        {
            _isOpen = true;

            var xamlRoot = XamlRoot;
            if (xamlRoot is null) return;

            // Same width as the trigger, clamped to the window.
            Choices.Width = Math.Max(80, Math.Min(PickerButton.ActualWidth - 8, xamlRoot.Size.Width - 48));
            // Half the window height less 16, kept within 80 to 360; a 600-high window gives 284.
            Choices.Height = Math.Clamp(xamlRoot.Size.Height / 2 - 16, 80, 360);

            // Highlights the current pick, so pressing Enter or Space without moving commits it
            // again.
            Choices.SelectedItem = SelectedItem;
            DropDownOpened?.Invoke(this, EventArgs.Empty);
        }

        private void OnOpened(object sender, object args)
        {
            if (SelectedItem is not null)
                Choices.ScrollIntoView(SelectedItem);
        }

        private void OnClosed(object sender, object args)
        {
            _isOpen = false;
            DropDownClosed?.Invoke(this, EventArgs.Empty);
        }

        private void OnItemClicked(object sender, ItemClickEventArgs args)
        {
            Commit(args.ClickedItem as StatisticRow);
        }

        private void OnChoiceKeyDown(object sender, KeyRoutedEventArgs args)
        {
            if (args.Key is Windows.System.VirtualKey.Enter or Windows.System.VirtualKey.Space)
            {
                Commit(Choices.SelectedItem as StatisticRow);
                args.Handled = true;
            }
        }

        private void Commit(StatisticRow item)
        {
            // Null arrives when the clicked item or list selection is not a StatisticRow; the
            // flyout then stays open.
            if (item is null) return;
            SelectedItem = item;
            PickerFlyout.Hide();
        }
    }
}
