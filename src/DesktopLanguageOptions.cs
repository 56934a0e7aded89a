/*
 * Builds the language picker entries: a first entry with an empty tag that follows system
 * settings, then each distinct available tag, compared without case, labelled by its native
 * culture name and tag, sorted by label.
 */
namespace HotspotObserver;

internal static class DesktopLanguageOptions
{
    internal static LanguageOption[] Create(IEnumerable<string> available) =>
        new[] { new LanguageOption("", "Follow system settings (default)") }
            .Concat(
                available
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .Where(tag => Localization.ResolveLanguage(tag, []) != "en-US" ||
                                  tag.StartsWith("en", StringComparison.OrdinalIgnoreCase))
                    .Select(tag => new LanguageOption(
                        tag,
                        $"{System.Globalization.CultureInfo.GetCultureInfo(tag).NativeName} ({tag})")))
            .OrderBy(option => option.Tag.Length > 0 ? 1 : 0)
            .ThenBy(option => option.Label)
            .ToArray();
}
