using System.Globalization;

namespace HotspotObserver;

/// <summary>
/// The UI language. The translation tables (ui-strings.json and its translations) are not part of
/// this build, so Text and Display return their English source and keyed labels show their keys;
/// the language still sets the UI culture and the layout direction.
/// </summary>
internal static class Localization
{
    internal static string Language { get; private set; } = "en-US";
    internal static bool IsRightToLeft { get; private set; }
    /// <summary>Raised after the language changed, so bound texts and views refresh.</summary>
    internal static event Action? Changed;

    internal static void Initialize(string language)
    {
        var culture = CultureInfo.GetCultureInfo(language);
        Language = culture.Name;
        IsRightToLeft = culture.TextInfo.IsRightToLeft;
        CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
        Changed?.Invoke();
    }

    /// <summary>
    /// The first of the preferred tag and the system tags that names a known culture, in its
    /// canonical form; "en-US" when none does. An empty preferred tag means follow the system.
    /// </summary>
    internal static string ResolveLanguage(string? preferred, IEnumerable<string> system)
    {
        foreach (var tag in system.Prepend(preferred))
        {
            if (string.IsNullOrWhiteSpace(tag)) continue;
            try
            {
                var culture = CultureInfo.GetCultureInfo(tag.Trim(), predefinedOnly: true);
                if (culture.Name.Length > 0) return culture.Name;
            }
            catch (CultureNotFoundException) { }
        }
        return "en-US";
    }

    /// <summary>The text in the current language; without a translation table, the source itself.</summary>
    internal static string Text(string source) => source;

    /// <summary>Display text (possibly a format string) in the current language.</summary>
    internal static string Display(string text) => Text(text);
}
