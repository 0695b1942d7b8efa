using System;
using System.Net;
using Tortetro;

/// <summary>
/// The trainer's answer check.
/// </summary>
public static partial class Module1
{
    /// <summary>
    /// True when the answer matches the correct text. The correct text may be stored through
    /// _MakeSQLHTMLEncode, so both sides are compared as plain text, the answer cleaned of spaces as
    /// a stored term would be. Letter case counts only with TRAINER.QUERRY_CASESENSITIV.
    /// </summary>
    public static bool cq(string answer, string correct, CONFIGURATION config)
    {
        bool caseSensitive = config.TRAINER.Count > 0 && config.TRAINER[0].QUERRY_CASESENSITIV;
        return string.Equals(WebUtility.HtmlDecode(_MakeSQLHTMLEncode(answer, config)), WebUtility.HtmlDecode(correct),
            caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
    }
}
