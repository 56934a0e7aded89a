/*
 * Turns a bound string into its display text through Localization.Display and passes any other
 * value through unchanged; converting back returns the value as given.
 */
using System;
using Microsoft.UI.Xaml.Data;

namespace HotspotObserver
{
    public sealed class LocalizedTextConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, string? language)
        {
            return value is not string text ? value : Localization.Display(text);
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, string? language)
        {
            return value;
        }
    }
}
