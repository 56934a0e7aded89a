using System.Text;
using System.Text.RegularExpressions;

namespace HotspotObserver;

/// <summary>
/// Reads the plain RTF of the licence document: destination groups (font and colour tables,
/// \* groups) are single tokens that readers skip, control words keep their delimiting space, and
/// text runs (group "text") keep their escapes.
/// </summary>
internal static partial class LicenseAgreementLocalization
{
    [GeneratedRegex(@"(?<group>\{\\(?:\*|fonttbl|colortbl|stylesheet|info)(?:[^{}]|\{[^{}]*\})*\})|(?<control>\\[a-z]+-?\d* ?)|(?<text>(?:[^\\{}\r\n]|\\'[0-9a-fA-F]{2}|\\[\\{}])+)")]
    private static partial Regex TokenPattern();

    [GeneratedRegex(@"\\'([0-9a-fA-F]{2})|\\([\\{}])")]
    private static partial Regex EscapePattern();

    internal static MatchCollection Tokens(string rtf) => TokenPattern().Matches(rtf);

    /// <summary>The plain text of a text token without its surrounding whitespace; \'hh is read as a Latin-1 byte.</summary>
    internal static string Source(string token) => EscapePattern().Replace(token.Trim(), match =>
        match.Groups[1].Success ? ((char)Convert.ToByte(match.Groups[1].Value, 16)).ToString() : match.Groups[2].Value);

    /// <summary>
    /// The document with every text run replaced by its translation (surrounding whitespace kept);
    /// for right-to-left languages each paragraph is marked right-to-left.
    /// </summary>
    internal static string Translate(string rtf, Func<string, string> text, bool rightToLeft)
    {
        var translated = TokenPattern().Replace(rtf, match =>
        {
            if (!match.Groups["text"].Success) return match.Value;
            var start = match.Value.Length - match.Value.TrimStart().Length;
            var end = match.Value.Length - match.Value.TrimEnd().Length;
            return match.Value[..start] + Escape(text(Source(match.Value))) + match.Value[(match.Value.Length - end)..];
        });
        return rightToLeft ? Regex.Replace(translated, @"\\pard(?![a-z])", @"\pard\rtlpar") : translated;
    }

    private static string Escape(string text)
    {
        var result = new StringBuilder(text.Length);
        foreach (var character in text)
        {
            if (character is '\\' or '{' or '}') result.Append('\\').Append(character);
            else if (character > 127) result.Append("\\u").Append((short)character).Append('?');
            else result.Append(character);
        }
        return result.ToString();
    }
}
