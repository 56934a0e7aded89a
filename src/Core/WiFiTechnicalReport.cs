namespace HotspotObserver;

/// <summary>
/// Splits the technical details line of an observation ("SSID: x, BSSID a, RSSI: y, Band: ...")
/// into labelled fields for display and export.
/// </summary>
internal static class WiFiTechnicalReport
{
    internal static IEnumerable<KeyValuePair<string, string>> DisplayFields(string details)
    {
        foreach (var part in details.Split(", ", StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            // "Head: value" splits at the first colon; "BSSID a" has none and splits at the space.
            var colon = part.IndexOf(": ", StringComparison.Ordinal);
            var space = part.IndexOf(' ');
            var split = colon >= 0 ? colon : space;
            if (split <= 0) { yield return new(part, ""); continue; }
            yield return new(part[..split], part[(split + (colon >= 0 ? 2 : 1))..]);
        }
    }

    internal static IEnumerable<ExportTable> Build(string details)
    {
        var rows = DisplayFields(details).Select(pair => new[] { pair.Key, pair.Value }).ToArray();
        return rows.Length == 0 ? [] : [new ExportTable("Technical details", ["Field", "Value"], rows)];
    }
}
