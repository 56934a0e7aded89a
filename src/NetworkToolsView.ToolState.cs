/*
 * Nested helper types for NetworkToolsView: a mutable per-tool state holder, an immutable record
 * of a tool's display strings and flags, and a DNS timing row for display. The row scales each
 * timing to a percentage of a given maximum. It raises change notifications only for values that
 * actually change when refreshed from a newer row.
 */
#pragma warning disable 1591

using System;
using Uno.Extensions;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI.Core;
using Windows.UI.Popups;

namespace HotspotObserver
{
    public sealed partial class NetworkToolsView : UserControl
    {
        /// <summary>
        /// A new state starts with Status "Ready", empty Details, a null Fraction and Running
        /// false; CompletedAt keeps DateTimeOffset's default until assigned.
        /// </summary>
        private sealed class ToolState
        {
            public ToolState(string host) => Host = host;
            public string Host { get; set; }
            public string Status { get; set; } = "Ready";
            public string Details { get; set; } = string.Empty;
            public double? Fraction { get; set; }
            public bool Running { get; set; }
            public NetworkToolResult Result { get; set; }
            public DateTimeOffset CompletedAt { get; set; }
        }

        private sealed record ToolPresentation(
            string Title,
            string ShortName,
            string Description,
            string Guidance,
            bool RequiresHost,
            string HostHint,
            string StartText,
            string StartAutomationName,
            string LiveHeading,
            string CompletedHeading,
            string ReadyText,
            string StartingText);

        private sealed class DnsTimingRow : global::System.ComponentModel.INotifyPropertyChanged
        {
            public DnsTimingRow(int index, DnsTiming timing, double maximum)
            {
                Index = index;
                Label = timing.Label;
                Value = timing.Value;
                // Percentage of the maximum: 40 ms against a 200 ms maximum gives 20. This is
                // double division, so a maximum of zero yields Infinity, or NaN when Milliseconds
                // is also zero.
                Fraction = timing.Milliseconds / maximum * 100d;
            }
            public int Index { get; }
            public string Label { get; private set; }
            public string Value { get; private set; }
            public double Fraction { get; private set; }
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Keeps this row's Index and copies Label, Value and Fraction from next only where
            /// they differ, raising PropertyChanged once per changed property; an identical row
            /// raises nothing.
            /// </summary>
            public void Update(DnsTimingRow next)
            {
                if (Label != next.Label) { Label = next.Label; PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(nameof(Label))); }
                if (Value != next.Value) { Value = next.Value; PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(nameof(Value))); }
                if (Fraction != next.Fraction) { Fraction = next.Fraction; PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(nameof(Fraction))); }
            }
        }
    }
}
